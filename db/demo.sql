-- Demo data: the user that Pubs.Params' defaults describe, password demo123.
SET NAMES utf8mb4;
REPLACE INTO tian.t_tenants VALUES (177, 'T177', '演示公司');
REPLACE INTO tian.t_department VALUES (12, 'D012', '销售部');
REPLACE INTO tian.t_user VALUES (275, 'demo_user', '00040', '测试用户', 177, 12, '13800000000', 'demo@example.com', MD5('demo123'), 1, 1);
REPLACE INTO quote.z_programs VALUES (1, 0, '报价管理', 0), (2, 1, '新建报价', 1), (3, 1, '报价查询', 1), (4, 0, '基础资料', 0), (5, 4, '产品', 1), (6, 4, '客户', 1);
