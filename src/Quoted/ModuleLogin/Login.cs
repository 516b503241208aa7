/*
 * The constructor fills the fields from the "login" section kept by DataLocal. When the dialog is
 * first shown, it checks the server's announced version, may offer an update, and then logs in by
 * itself if auto-login was saved as on. A login copies the fields into LoginInfo's static fields
 * and closes with OK only when LoginInfo.login returns an empty message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using Pubs;

namespace Quoted.ModuleLogin
{
    /// <summary>
    /// 登录窗体：填好 LoginInfo 后调用 LoginInfo.login()，成功时以 OK 关闭。
    /// </summary>
    public class Login : Ctrls.GrownDialogForm
    {
        private const string login_type = "user";
        private TextBox txtUser;
        private TextBox txtPassword;
        private CheckBox chkRemember;
        private CheckBox chkAuto;
        private SimpleButton btnLogin;
        private SimpleButton btnCancel;
        private LabelControl labMsg;

        public Login()
        {
            InitializeComponent();
            ReadLogin();
        }

        //读回上次保存的登录信息
        private void ReadLogin()
        {
            // Flags are saved as the strings "1" and "0". Any other value, including a missing
            // key, leaves the box unchecked.
            Params.remember = DataLocal.Get("login", "remember");
            Params.login_auto = DataLocal.Get("login", "login_auto");
            chkRemember.Checked = Params.remember == "1";
            chkAuto.Checked = Params.login_auto == "1";
            string user_id = DataLocal.Get("login", "login_current");
            Dictionary<string, object> dictLogin = DataLocal.GetDictionary("login", login_type);
            if (user_id == null || dictLogin == null || !dictLogin.ContainsKey(user_id)) return;
            // Each saved user is an array under its user id, with the user name at index 1 and the
            // encrypted password at index 2. The password is restored only when the remember box
            // is checked.
            JArray saved = (JArray)dictLogin[user_id];
            txtUser.Text = saved[1].ToString();
            if (chkRemember.Checked) txtPassword.Text = Encrypt.DecryptPassWord(saved[2].ToString());
        }

        //服务器公告的版本与本程序不同
        public static bool HasNewVersion()
        {
            string version = Datapi.getNotice("version");
            return version != "" && version != typeof(Login).Assembly.GetName().Version.ToString();
        }

        private void Login_Shown(object sender, EventArgs e)
        {
            if (HasNewVersion()) new VerUpdate(Datapi.getNotice("update")).ShowDialog();
            // 立即升级 ends the program with Application.Exit, which disposes this dialog; under Mono
            // the dialog's own loop would go on waiting, so the program ends here.
            if (IsDisposed) Environment.Exit(0);
            // Auto-login runs only after the version check, so an update is offered before the
            // dialog can close itself with OK.
            if (chkAuto.Checked) btnLogin_Click(sender, e);
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            LoginInfo.login_type = login_type;
            LoginInfo.user_name = txtUser.Text.Trim();
            LoginInfo.password = txtPassword.Text;
            LoginInfo.remember = chkRemember.Checked ? "1" : "0";
            LoginInfo.auto_login = chkAuto.Checked ? "1" : "0";
            labMsg.Text = LoginInfo.login();
            // An empty message means success; any other text stays in labMsg and leaves the dialog
            // open.
            if (labMsg.Text == "") DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.txtUser = new TextBox { Name = "txtUser", Location = new Point(100, 24), Width = 180 };
            this.txtPassword = new TextBox { Name = "txtPassword", Location = new Point(100, 60), Width = 180, PasswordChar = '*' };
            this.chkRemember = new CheckBox { Name = "chkRemember", Location = new Point(100, 92), Text = "记住密码", AutoSize = true };
            this.chkAuto = new CheckBox { Name = "chkAuto", Location = new Point(190, 92), Text = "自动登录", AutoSize = true };
            this.labMsg = new LabelControl { Name = "labMsg", Location = new Point(100, 124), ForeColor = Color.Maroon };
            this.btnLogin = new SimpleButton { Name = "btnLogin", Location = new Point(100, 150), Size = new Size(85, 28), Text = "登录" };
            this.btnCancel = new SimpleButton { Name = "btnCancel", Location = new Point(195, 150), Size = new Size(85, 28), Text = "取消", DialogResult = DialogResult.Cancel };
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.Controls.AddRange(new Control[] {
                new LabelControl { Location = new Point(30, 27), Text = "用户名" },
                new LabelControl { Location = new Point(30, 63), Text = "密码" },
                this.txtUser, this.txtPassword, this.chkRemember, this.chkAuto, this.labMsg, this.btnLogin, this.btnCancel });
            this.AcceptButton = this.btnLogin;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(320, 200);
            this.Name = "Login";
            this.Text = "登录";
            this.Shown += new EventHandler(this.Login_Shown);
        }
    }
}
