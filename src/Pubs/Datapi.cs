/*
 * Acts as a static data gateway for the quote schema. Each method builds a SQL string against that
 * schema and hands it to Dataccess to query or execute. Product, warehouse, combo, notice and
 * category reads keep their results in static tables that later calls reuse. Most filters use
 * Params.org_id, so Params must be filled before any call. The last three methods instead load an
 * external assembly by reflection and forward a SQL string to a type inside it.
 */
using System;
using System.Data;

using System.Windows.Forms;
using System.Reflection;


namespace Pubs
{
    public class Datapi
    {
        /// <summary>
        /// Shared by every method for the SQL text it builds; each method assigns it just before
        /// use.
        /// </summary>
        static string sql = "";

        /// <summary>
        /// Schema name put in front of every table name built or passed in here.
        /// </summary>
        static string dbName = "quote";

        /// <summary>
        /// Static result tables shared across calls; most are reloaded only while they are null or
        /// have no rows.
        /// </summary>
        public static DataTable dtPrograms;
        public static DataTable dtSchema;
        public static DataTable dxCategory;
        public static DataTable dtProduct;
        public static DataTable dtCombo;
        public static DataTable dtWarehouse;
        public static DataTable dxWarehouse;

        static DataTable dtNotice;

        //取菜单程序
        public static DataTable getPrograms()
        {
            DataTable dt = null;
            // Names containing user01 get their menu from Dataccess.Programs. Everyone else runs
            // fn_init for the organisation first, and z_programs is read only after that call.
            if (Params.user_name.Contains("user01"))
            {
                dt = Dataccess.Programs(Params.user_id, dbName);
            }
            else
            {
                Execute("SELECT " + dbName + ".fn_init(" + Params.org_id + ")");
                dt = Query("SELECT * FROM " + dbName + ".z_programs");
            }
            // When the read returns null or no rows, dtPrograms keeps whatever an earlier call
            // left in it, possibly null.
            if (dt != null && dt.Rows.Count > 0)
            {
                // Clone copies the columns without rows. Column types can be changed here only
                // because the table is still empty; the rows are added afterwards and their values
                // are converted to Int32.
                dtPrograms = dt.Clone();
                dtPrograms.Columns["prog_id"].DataType = typeof(System.Int32); //目标表格字段为int
                dtPrograms.Columns["pid"].DataType = typeof(System.Int32); //目标表格字段为int
                dtPrograms.Columns["image"].DataType = typeof(System.Int32); //目标表格字段为int
                // ItemArray follows column order, which Clone keeps identical to the source.
                for (int i = 0; i < dt.Rows.Count; i++) dtPrograms.Rows.Add(dt.Rows[i].ItemArray);
            }
            return dtPrograms;
        }
        //取字符公告
        public static string getNotice(string key)
        {
            // Loads notices for Params.org_id_quote on the first call, and again whenever the last
            // load returned nothing.
            if (dtNotice == null || dtNotice.Rows.Count == 0)
            {
                sql = "SELECT meta_key, meta_value FROM " + dbName + ".y_meta WHERE meta_type='notice' AND org_id=" + Params.org_id_quote;
                dtNotice = Query(sql);
            }
            if (dtNotice == null || dtNotice.Rows.Count == 0) return "";
            // Scans the rows comparing key with column 0 and returns column 1 of the first match.
            // For example, rows (a,1),(b,2) with key b return 2. A missing key or no data returns
            // an empty string.
            for (int i = 0; i < dtNotice.Rows.Count; i++)
            {
                if (key == dtNotice.Rows[i][0].ToString()) return dtNotice.Rows[i][1].ToString();
            }
            return "";
        }

        public static void InitData()
        {
        }

        //取产品类别
        public static DataTable getCategory()
        {
            // Not cached: every call queries again, ordered by sorts.
            sql = "SELECT * FROM " + dbName + ".product_category WHERE org_id=" + Params.org_id + " ORDER BY sorts";
            return Query(sql);
        }

        //取类别
        public static DataTable gtCategory()
        {
            // Cached apart from getCategory, with only three columns and only rows whose status is
            // above 0.
            if (dxCategory != null && dxCategory.Rows.Count > 0) return dxCategory;
            sql = "SELECT cate_id, cate_name, pid FROM " + dbName + ".product_category WHERE org_id=" + Params.org_id + " AND status>0";
            dxCategory = Query(sql);
            return dxCategory;
        }

        //取产品列表
        public static DataTable getProduct()
        {
            if (dtProduct == null || dtProduct.Rows.Count == 0)
            {
                sql = "SELECT * FROM " + dbName + ".product WHERE org_id=" + Params.org_id + " AND status=1";
                dtProduct = Query(sql);
            }
            return dtProduct;
        }

        //类别产品
        public static DataTable getProductCate(string cate_id)
        {
            // A cate_id of 0 returns all active products of the organisation. Any other value
            // filters by category alone, with no org_id condition.
            if (cate_id == "0")
                sql = "SELECT * FROM " + dbName + ".product WHERE org_id=" + Params.org_id + " AND status=1";
            else
                sql = "SELECT * FROM " + dbName + ".product WHERE cate_id=" + cate_id + " AND status=1";
            return Query(sql);
        }
        //类别产品 含下级类别
        public static DataTable getProductCateChild(string cate_list)
        {
            // cate_list is inserted verbatim into IN (...), so it must be a non-empty
            // comma-separated list such as 3,7,12.
            sql = "SELECT * FROM " + dbName + ".product WHERE org_id=" + Params.org_id + " AND cate_id IN (" + cate_list + ") AND status=1";
            return Query(sql);
        }
        //按条件模糊查找产品 支持名称 型号 拼音
        public static DataTable getProductLike(string filter)
        {
            filter = filter.Trim();
            // Empty or whitespace-only input returns null instead of a table, so callers must
            // handle null.
            if (filter == "") return null;
            // Backslashes are doubled first and single quotes second, so the text fits inside the
            // quoted LIKE literals; for example, O'Brien becomes O''Brien.
            filter = filter.Replace("\\", "\\\\").Replace("'", "''");
            sql = "SELECT * FROM " + dbName + ".product WHERE org_id=" + Params.org_id + " AND status=1" ;
            // Name and model match anywhere in the text, while pinyin matches only as a prefix.
            // For example, filter ab matches pinyin abc but not cab.
            sql += " AND (prod_name LIKE '%" + filter + "%' OR prod_model LIKE '%" + filter + "%' OR pinyin LIKE '" + filter + "%')";
            return Query(sql);
        }

        //仓库
        public static DataTable getWarehouse()
        {
            if (dtWarehouse == null || dtWarehouse.Rows.Count == 0)
            {
                sql = "SELECT * FROM " + dbName + ".warehouse WHERE org_id=" + Params.org_id + " AND status=1";
                dtWarehouse = Query(sql);
            }
            return dtWarehouse;
        }

        //仓库 只有 warehouse warehouse_name
        public static DataTable gtWarehouse()
        {
            // Takes one of three paths. It returns the cached two-column table; if the full
            // warehouse cache is empty, it queries just the two columns; otherwise it projects
            // them from dtWarehouse, where ToTable(false, ...) keeps duplicate rows.
            if (dxWarehouse != null && dxWarehouse.Rows.Count > 0) return dxWarehouse;
            if (dtWarehouse == null || dtWarehouse.Rows.Count == 0)
            {
                sql = "SELECT warehouse, warehouse_name FROM " + dbName + ".warehouse WHERE org_id=" + Params.org_id + " AND status=1";
                dxWarehouse = Query(sql);
            }
            else
            {
                dxWarehouse = dtWarehouse.DefaultView.ToTable(false, "warehouse", "warehouse_name");
            }
            return dxWarehouse;
        }

        //取下拉
        public static DataTable getCombo()
        {
            if (dtCombo == null || dtCombo.Rows.Count == 0)
            {
                // Combo rows are read for all organisations, with no org_id filter.
                sql = "SELECT meta_key, meta_value FROM " + dbName + ".y_meta WHERE meta_type='combo'";
                dtCombo = Query(sql);
            }
            return dtCombo;
        }

        //按关键字列出下拉选项
        public static string[] getCombo(string colName)
        {
            // Ensures dtCombo is loaded, then uses only the first row whose meta_key equals
            // colName and splits its meta_value on commas; for example, a,b,c gives three items.
            // Returns null when there is no data or no matching key.
            getCombo();
            if (dtCombo == null || dtCombo.Rows.Count == 0) return null;

            DataRow[] rows = dtCombo.Select("meta_key='" + colName + "'");
            if (rows == null || rows.Length == 0) return null;
            return rows[0]["meta_value"].ToString().Split(',');
        }



        //停用、启用根据将主键编号得
        public static bool StatusChange(string[] parm)
        {
            // parm needs at least four entries: table, new status, key column and key value. For
            // example, {product, 0, cate_id, 5} builds UPDATE quote.product SET status=0 WHERE
            // cate_id=5.
            sql = "UPDATE " + dbName + "." + parm[0] + " SET status=" + parm[1] + " WHERE " + parm[2] + "=" + parm[3];
            return Execute(sql);
        }

        //取数据库结构
        public static void getSchema()
        {
            // Reads the name and type of every column of every table in the schema into dtSchema,
            // for getNullTable.
            sql = "SELECT TABLE_NAME, COLUMN_NAME, DATA_TYPE  FROM information_schema.`columns` WHERE TABLE_SCHEMA='" + dbName + "'";
            dtSchema = Query(sql);
        }

        //建立数据列结构
        public static DataTable getNullTable(string tableName)
        {
            // Loads the schema on first use; if the load returns null, this method returns null
            // too.
            if (dtSchema == null || dtSchema.Rows.Count == 0)
            {
                getSchema();
            }
            if (dtSchema == null) return null;
            DataView dv = dtSchema.DefaultView;
            // RowFilter is set on dtSchema's shared DefaultView, so the view stays filtered to
            // this table until the next call changes it.
            dv.RowFilter = "TABLE_NAME='" + tableName + "'";

            // Builds an empty table with one column per schema column, in view order; an unknown
            // table name yields a table with no columns.
            DataTable dt = new DataTable();
            DataColumn dc;
            for (int i = 0; i < dv.Count; i++)
            {
                dc = new DataColumn(dv[i]["COLUMN_NAME"].ToString());
                // Maps database type names to .NET types. tinyint becomes Int16, mediumint becomes
                // Int64, decimal becomes Double, and any unlisted type, such as varchar, becomes
                // String.
                switch (dv[i]["DATA_TYPE"].ToString())
                {
                    case "tinyint":
                    case "smallint":
                        dc.DataType = typeof(System.Int16);
                        break;
                    case "int":
                    case "integer":
                        dc.DataType = typeof(System.Int32);
                        break;
                    case "bigint":
                    case "mediumint":
                        dc.DataType = typeof(System.Int64);
                        break;
                    case "bit":
                        dc.DataType = typeof(System.Boolean);
                        break;
                    case "date":
                    case "datetime":
                        dc.DataType = typeof(System.DateTime);
                        break;
                    case "double":
                    case "decimal":
                    case "float":
                    case "numeric":
                    case "real":
                        dc.DataType = typeof(System.Double);
                        break;
                    default:
                        dc.DataType = typeof(System.String);
                        break;

                }
                dt.Columns.Add(dc);
            }
            return dt;
        }

        //更新
        public static string Upd(string tbName, string data)
        {
            // The write helpers put the schema name in front of the table and return Dataccess's
            // string result unchanged.
            return Dataccess.Upd(dbName + "." + tbName, data);
        }

        //删除
        public static string Del(string tbName, string where)
        {
            return Dataccess.Del(dbName + "." + tbName, where);
        }

        //增加
        public static string Insert(string tbName, string data)
        {
            return Dataccess.Insert(dbName + "." + tbName, data);
        }

        //结构相同 多笔插入
        //data 字段顺序 数据类型不能有差别
        public static string Inserts(string tbName, DataTable dt) 
        {
            return Dataccess.Inserts(dbName + "." + tbName, dt);
        }
        //查询
        public static DataTable Query(string sql)
        {
            // Query and Execute pass raw SQL through without adding the schema, so callers must
            // qualify table names, as the methods above do.
            return Dataccess.Query(sql);
        }

        //执行
        public static bool Execute(string sql)
        {
            return Dataccess.Execute(sql);
        }

        //更新整个表格
        public static string UpdateColumnAll(string tbName, DataTable dt)
        {
            return Dataccess.UpdateColumnAll(dbName + "." + tbName, dt);
        }

        //删除 增加 修改整个结果集
        public static string DelAddAll(string tbName, DataTable dt, string where)
        {
            return Dataccess.DelAddAll(dbName + "." + tbName, dt, where);
        }

        public static string getOrgString(string sql)
        {
            try
            {
                // Loads the assembly from a path relative to the working directory on each call,
                // creates a tsrv instance and invokes Execqf with a fixed key string and the SQL.
                // Any failure, such as a missing file, type or method, returns null, and so does a
                // non-string result.
                Assembly assembly = Assembly.LoadFrom("com_renmelia_service.dll");

                Type type = assembly.GetType("tsrv");
                object activatedObject = Activator.CreateInstance(type);
                MethodInfo method = type.GetMethod("Execqf");

                object[] args = { "YOUR_SERVICE_KEY", sql };
                return method.Invoke(activatedObject, args) as string; //返回字符串
            }
            catch
            {
                return null;
            }
        }

        //返回查询数据表
        public static DataTable getOrgTable(string sql)
        {
            try
            {
                Assembly assembly = Assembly.LoadFrom("com_renmelia_service.dll");

                Type type = assembly.GetType("tsrv");
                object activatedObject = Activator.CreateInstance(type);
                // Follows the same reflection path but calls ExecClient2; a result that is not a
                // DataTable also yields null.
                MethodInfo method = type.GetMethod("ExecClient2");

                object[] args = { "YOUR_SERVICE_KEY", sql };
                return method.Invoke(activatedObject, args) as DataTable;
            }
            catch
            {
                return null;
            }
        }
        //返回查询数据表
        public static DataTable getOrgTable2(string sql)
        {
            try
            {
                Assembly assembly = Assembly.LoadFrom("com_renmelia_service.dll");

                Type type = assembly.GetType("tsrv");
                object activatedObject = Activator.CreateInstance(type);
                MethodInfo method = type.GetMethod("Execqf");

                object[] args = { "YOUR_SERVICE_KEY", sql };
                string str = method.Invoke(activatedObject, args) as string;

                // The string from Execqf is parsed as JSON into a DataTable by Json.NET; null or
                // malformed text is caught and returns null.
                return Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(str);
            }
            catch
            {
                return null;
            }
        }
    }
}
