/*
 * Exercises the Pubs data calls against rows the tests write themselves. The constructor clears
 * Datapi's cached tables and points both organisation ids at 901. It then deletes that
 * organisation's rows from four tables and inserts a fixed set of categories, products, warehouses
 * and meta entries. xUnit builds a new instance per test, so every test starts from the same seed
 * however earlier tests changed it.
 */
using System;
using System.Data;
using System.Linq;
using Pubs;
using Xunit;

namespace Quoted.Tests
{
    // The data calls of Pubs against the stand-in server, on rows of their own organisation 901.
    public class DataTests
    {
        public DataTests()
        {
            // Cached tables from an earlier test or organisation would otherwise be returned
            // instead of fresh reads.
            LoginTests.ClearCaches();
            Params.org_id = Params.org_id_quote = 901;
            // Deleting before inserting makes the seed repeatable, since rows left by a previous
            // run or by a test's writes are removed first.
            foreach (string table in new[] { "product_category", "product", "warehouse", "y_meta" }) Datapi.Del(table, "org_id=901");
            // The last value is the status, so 停用类 is the only inactive category. getCategory is
            // expected to list the categories by the fifth value (1, 2, 3), not by id.
            Datapi.Inserts("product_category", Rows("product_category",
                new object[] { 9011, "电缆", 0, 901, 2, 1 },
                new object[] { 9012, "铜缆", 9011, 901, 1, 1 },
                new object[] { 9013, "停用类", 0, 901, 3, 0 }));
            // The ids are null so the key is generated. The last value is the status, which leaves
            // three active products. The quote in O'Neil checks that a search text containing a
            // quote still matches.
            Datapi.Inserts("product", Rows("product",
                new object[] { null, "铜芯电缆", "YJV-3x4", "tongxin", 9012, 901, 1 },
                new object[] { null, "铝芯电缆", "VLV-2x6", "lvxin", 9011, 901, 1 },
                new object[] { null, "O'Neil 接头", "ON-1", "onjt", 9011, 901, 1 },
                new object[] { null, "旧电缆", "OLD-1", "jiu", 9012, 901, 0 }));
            Datapi.Inserts("warehouse", Rows("warehouse",
                new object[] { "W901A", "主仓", 901, 1 },
                new object[] { "W901B", "停用仓", 901, 0 }));
            // The combo value is a comma-separated list that getCombo is expected to split into
            // items.
            Datapi.Inserts("y_meta", Rows("y_meta",
                new object[] { null, "notice", "welcome", "欢迎使用", 901 },
                new object[] { null, "combo", "unit_901", "个,台,米", 901 }));
        }

        /// <summary>
        /// The rows go into an empty table with the real schema, so the values must be in column
        /// order and convertible to each column's type.
        /// </summary>
        static DataTable Rows(string table, params object[][] rows)
        {
            DataTable dt = Datapi.getNullTable(table);
            foreach (object[] row in rows) dt.Rows.Add(row);
            return dt;
        }

        static string[] Column(DataTable dt, string name)
        {
            // Row order is kept. A null table yields null, so a missing result fails the assertion
            // instead of throwing here.
            return dt == null ? null : dt.Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();
        }

        [Fact]
        public void CatalogueReads()
        {
            Assert.Equal(new[] { "铜缆", "电缆", "停用类" }, Column(Datapi.getCategory(), "cate_name"));
            DataTable active = Datapi.gtCategory();
            // The row order of gtCategory is not asserted, so the names are sorted before they are
            // compared.
            Assert.Equal(new[] { "电缆", "铜缆" }, Column(active, "cate_name").OrderBy(n => n));
            Assert.Equal(3, active.Columns.Count);
            Assert.Equal(3, Datapi.getProduct().Rows.Count);
            Assert.Equal(3, Datapi.getProductCate("0").Rows.Count);
            Assert.Equal(new[] { "铜芯电缆" }, Column(Datapi.getProductCate("9012"), "prod_name"));
            // The ids 9011 and 9012 together cover all three active products.
            Assert.Equal(3, Datapi.getProductCateChild("9011,9012").Rows.Count);
        }

        [Fact]
        public void ProductsAreFoundByNameModelOrPinyinPrefix()
        {
            Assert.Equal(new[] { "铜芯电缆" }, Column(Datapi.getProductLike("铜芯"), "prod_name"));
            // Surrounding spaces and case must not matter, so " vlv-2 " finds the model VLV-2x6.
            Assert.Equal(new[] { "铝芯电缆" }, Column(Datapi.getProductLike(" vlv-2 "), "prod_name"));
            // tong is a prefix of the pinyin value tongxin, while ongxin on the next line is only
            // a substring and finds nothing.
            Assert.Equal(new[] { "铜芯电缆" }, Column(Datapi.getProductLike("tong"), "prod_name"));
            Assert.Empty(Datapi.getProductLike("ongxin").Rows);
            Assert.Equal(new[] { "O'Neil 接头" }, Column(Datapi.getProductLike("O'Neil"), "prod_name"));
            Assert.Null(Datapi.getProductLike("  "));
        }

        [Fact]
        public void WarehousesCombosAndNotices()
        {
            Assert.Equal(new[] { "主仓" }, Column(Datapi.getWarehouse(), "warehouse_name"));
            DataTable dx = Datapi.gtWarehouse();
            Assert.Equal(new[] { "warehouse", "warehouse_name" }, dx.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { "W901A" }, Column(dx, "warehouse"));
            Assert.Equal(new[] { "个", "台", "米" }, Datapi.getCombo("unit_901"));
            // A missing combo gives null, but a missing notice gives an empty string.
            Assert.Null(Datapi.getCombo("no_such_combo"));
            Assert.Equal("欢迎使用", Datapi.getNotice("welcome"));
            Assert.Equal("", Datapi.getNotice("no_such_notice"));
        }

        [Fact]
        public void StatusChangeAndTheSchemaOfATable()
        {
            // This reactivates W901B, whose key value is passed with its own SQL quotes, so two
            // active rows follow.
            Assert.True(Datapi.StatusChange(new[] { "warehouse", "1", "warehouse", "'W901B'" }));
            Assert.Equal(2, Datapi.Query("SELECT * FROM quote.warehouse WHERE org_id=901 AND status=1").Rows.Count);
            Assert.False(Datapi.StatusChange(new[] { "no_such_table", "1", "id", "1" }));
            DataTable dt = Datapi.getNullTable("product");
            Assert.Equal(typeof(int), dt.Columns["prod_id"].DataType);
            Assert.Equal(typeof(string), dt.Columns["prod_name"].DataType);
            Assert.Equal(typeof(short), dt.Columns["status"].DataType);
        }

        [Fact]
        public void WritesAreReadBack()
        {
            // The row goes in as a JSON object of string values, and the key comes back, here the
            // given code.
            string id = Datapi.Insert("warehouse", "{\"warehouse\":\"W901C\",\"warehouse_name\":\"新仓\",\"org_id\":\"901\",\"status\":\"1\"}");
            DataTable dt = Datapi.Query("SELECT * FROM quote.warehouse WHERE warehouse='W901C'");
            Assert.Equal("W901C", id);
            Assert.Equal("新仓", dt.Rows[0]["warehouse_name"]);
            // With no prod_id the generated key is returned, and the empty cate_id is stored as
            // NULL, as checked two lines down.
            string prod = Datapi.Insert("product", "{\"prod_name\":\"新品\",\"org_id\":\"901\",\"cate_id\":\"\"}");
            Assert.True(int.Parse(prod) > 0);
            Assert.Equal(DBNull.Value, Datapi.Query("SELECT cate_id FROM quote.product WHERE prod_id=" + prod).Rows[0][0]);

            dt.Rows[0]["warehouse_name"] = "改名仓";
            Assert.Equal("1", Datapi.Upd("warehouse", Dataccess.dr2json(dt.Rows[0])));
            // Only W901A and W901C are active at this point, so the raw WHERE clause changes 2
            // rows, and the count comes back as a string.
            Assert.Equal("2", Dataccess.Update("quote.warehouse", "org_id=901 AND status=1", "{\"status\":\"2\"}"));
            Assert.Equal(new[] { "W901A", "W901C" }, Column(Datapi.Query("SELECT warehouse FROM quote.warehouse WHERE status=2 ORDER BY warehouse"), "warehouse"));

            DataTable all = Datapi.Query("SELECT warehouse, warehouse_name FROM quote.warehouse WHERE org_id=901 ORDER BY warehouse");
            foreach (DataRow row in all.Rows) row["warehouse_name"] = row["warehouse"] + "仓";
            Assert.Equal("3", Datapi.UpdateColumnAll("warehouse", all));
            Assert.Equal(new[] { "W901A仓", "W901B仓", "W901C仓" }, Column(Datapi.Query("SELECT warehouse_name FROM quote.warehouse WHERE org_id=901 ORDER BY warehouse"), "warehouse_name"));

            // The rows matching the condition are replaced by the given table, and the count
            // returned is the rows inserted.
            Assert.Equal("1", Datapi.DelAddAll("warehouse", Rows("warehouse", new object[] { "W901D", "替换仓", 901, 1 }), "org_id=901"));
            Assert.Equal(new[] { "W901D" }, Column(Datapi.Query("SELECT warehouse FROM quote.warehouse WHERE org_id=901"), "warehouse"));
            Assert.Equal("1", Datapi.Del("warehouse", "warehouse='W901D'"));
            Assert.Empty(Datapi.Query("SELECT warehouse FROM quote.warehouse WHERE org_id=901").Rows);
        }

        [Fact]
        public void OrganisationDataThroughTheServiceLibrary()
        {
            // Nothing here seeds organisation 177, so the test needs that row to exist on the
            // server.
            const string sql = "SELECT org_id, org_name FROM tian.t_tenants WHERE org_id=177";
            Assert.Equal("[{\"org_id\":177,\"org_name\":\"演示公司\"}]", Datapi.getOrgString(sql));
            Assert.Equal("演示公司", Datapi.getOrgTable(sql).Rows[0]["org_name"]);
            Assert.Equal("演示公司", Datapi.getOrgTable2(sql).Rows[0]["org_name"]);
            Assert.Null(Datapi.getOrgString("SELECT * FROM no_such_table"));
            Assert.Null(Datapi.getOrgTable("SELECT * FROM no_such_table"));
        }

        [Fact]
        public void HelloAndClientSignIn()
        {
            Assert.Contains("Quoted", Dataccess.hello("Quoted"));
            // The last argument tells a plain password (0) from an MD5 hash (1). A plain password
            // sent with 1 returns "3" instead of the user's data.
            Assert.Contains("demo_user", Dataccess.loginClient("demo_user", "demo123", 0));
            Assert.Contains("demo_user", Dataccess.loginClient("demo_user", Encrypt.getMD5("demo123"), 1));
            Assert.Equal("3", Dataccess.loginClient("demo_user", "demo123", 1));
        }
    }
}
