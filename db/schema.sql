-- Databases that Pubs reaches through the remote server (plain MariaDB SQL, loaded as root).
CREATE DATABASE IF NOT EXISTS tian DEFAULT CHARACTER SET utf8mb4;
CREATE DATABASE IF NOT EXISTS quote DEFAULT CHARACTER SET utf8mb4;

-- password: MD5 hex of the password; status 1: activated; role_id 0: no right to sign in
CREATE TABLE IF NOT EXISTS tian.t_user (
  user_id INT AUTO_INCREMENT PRIMARY KEY,
  user_name VARCHAR(50) NOT NULL UNIQUE,
  user_no VARCHAR(20),
  true_name VARCHAR(50),
  org_id INT,
  dept_id INT,
  mobile VARCHAR(20),
  email VARCHAR(100),
  password CHAR(32) NOT NULL,
  role_id INT NOT NULL DEFAULT 0,
  status INT NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS tian.t_department (dept_id INT AUTO_INCREMENT PRIMARY KEY, dept_no VARCHAR(20), dept_name VARCHAR(50));
CREATE TABLE IF NOT EXISTS tian.t_tenants (org_id INT AUTO_INCREMENT PRIMARY KEY, org_no VARCHAR(20), org_name VARCHAR(100));

CREATE TABLE IF NOT EXISTS quote.z_programs (prog_id INT PRIMARY KEY, pid INT NOT NULL DEFAULT 0, prog_name VARCHAR(50), image INT NOT NULL DEFAULT 0);
-- y_meta: meta_type 'notice' (read by org_id) or 'combo' (meta_value: options split by commas)
CREATE TABLE IF NOT EXISTS quote.y_meta (meta_id INT AUTO_INCREMENT PRIMARY KEY, meta_type VARCHAR(20), meta_key VARCHAR(50), meta_value VARCHAR(2000), org_id INT);
CREATE TABLE IF NOT EXISTS quote.product_category (cate_id INT AUTO_INCREMENT PRIMARY KEY, cate_name VARCHAR(50), pid INT NOT NULL DEFAULT 0, org_id INT, sorts INT NOT NULL DEFAULT 0, status TINYINT NOT NULL DEFAULT 1);
CREATE TABLE IF NOT EXISTS quote.product (prod_id INT AUTO_INCREMENT PRIMARY KEY, prod_name VARCHAR(100), prod_model VARCHAR(100), pinyin VARCHAR(100), cate_id INT, org_id INT, status TINYINT NOT NULL DEFAULT 1);
CREATE TABLE IF NOT EXISTS quote.warehouse (warehouse VARCHAR(20) PRIMARY KEY, warehouse_name VARCHAR(50), org_id INT, status TINYINT NOT NULL DEFAULT 1);
CREATE OR REPLACE FUNCTION quote.fn_init(p_org_id INT) RETURNS INT READS SQL DATA RETURN (SELECT COUNT(*) FROM quote.z_programs);

CREATE USER IF NOT EXISTS 'quoted'@'127.0.0.1' IDENTIFIED BY 'quoted';
GRANT ALL ON tian.* TO 'quoted'@'127.0.0.1';
GRANT ALL ON quote.* TO 'quoted'@'127.0.0.1';
