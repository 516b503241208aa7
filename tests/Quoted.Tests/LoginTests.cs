/*
 * Drives sign-in and the main window against the server through the static LoginInfo fields and
 * the static Params they fill. The tests share those statics and the local login store, so the
 * assembly attribute turns off parallel runs.
 */
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Pubs;
using Quoted;
using Quoted.ModuleLogin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quoted.Tests
{
    public class LoginTests
    {
        // Datapi keeps what it read in static fields; each test starts without them.
        internal static void ClearCaches()
        {
            // Every static DataTable field of Datapi is cleared, public or private, so later cache
            // fields are reset too. Fields of other types are left alone.
            foreach (FieldInfo f in typeof(Datapi).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (f.FieldType == typeof(DataTable)) f.SetValue(null, null);
            }
        }

        static string SignIn(string user_name, string password, string remember)
        {
            LoginInfo.login_type = "user";
            LoginInfo.user_name = user_name;
            LoginInfo.password = password;
            LoginInfo.remember = remember;
            LoginInfo.auto_login = "0";
            // An empty string means success, and any other value is the message to show.
            return LoginInfo.login();
        }

        [Fact]
        public void SignInFillsParamsAndSavesTheLogin()
        {
            // These are cleared first so the checks below prove that sign-in filled them.
            Params.dept_name = Params.org_name = null;
            Assert.Equal("", SignIn("demo_user", "demo123", "1"));
            Assert.Equal(275, Params.user_id);
            Assert.Equal("测试用户", Params.true_name);
            Assert.Equal("销售部", Params.dept_name);
            Assert.Equal("演示公司", Params.org_name);
            Assert.Equal("275", DataLocal.Get("login", "login_current"));

            // The next sign-in form prefills the remembered name and password.
            Form login = new Login();
            Assert.Equal("demo_user", login.Controls["txtUser"].Text);
            Assert.Equal("demo123", login.Controls["txtPassword"].Text);

            // Without 记住密码 the saved login keeps no password.
            Assert.Equal("", SignIn("demo_user", "demo123", "0"));
            // In the saved entry for user 275, the third item holds the password, which stays
            // empty when remember is "0".
            Assert.Equal("", ((Newtonsoft.Json.Linq.JArray)DataLocal.GetDictionary("login", "user")["275"])[2].ToString());
        }

        [Fact]
        public void WrongPasswordAndUnknownNameAreRefused()
        {
            Assert.Equal("密码错误", SignIn("demo_user", "wrong", "0"));
            Assert.Equal("用户名不存在", SignIn("nobody_here", "demo123", "0"));
        }

        [Fact]
        public void MainWindowShowsTheUserAndTheProgramTree()
        {
            ClearCaches();
            Params.user_name = "demo_user";
            Params.true_name = "测试用户";
            Params.dept_name = "销售部";
            Params.org_name = "演示公司";
            Form main = new frmMain();
            // The label joins the true name, department and organisation with two spaces between
            // each.
            Assert.Equal("测试用户  销售部  演示公司", main.Controls["labUser"].Text);
            TreeView tree = (TreeView)main.Controls["treePrograms"];
            Assert.Equal(new[] { "报价管理", "基础资料" }, new[] { tree.Nodes[0].Text, tree.Nodes[1].Text });
            Assert.Equal("新建报价", tree.Nodes[0].Nodes[0].Text);
        }

        [Fact]
        public void User01GetsItsProgramsFromTheServer()
        {
            ClearCaches();
            Params.user_name = "demo_user01";
            Params.user_id = 275;
            // The programs are read for the user name and id set just above, and pid must come
            // back typed as int.
            DataTable dt = Datapi.getPrograms();
            Assert.Equal(6, dt.Rows.Count);
            Assert.Equal(typeof(int), dt.Columns["pid"].DataType);
        }
    }
}
