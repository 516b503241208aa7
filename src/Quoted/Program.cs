/*
 * Exits at once if another process with the same name is running, applies the DevExpress skin,
 * then shows the login dialog and starts the main form only if that dialog returns OK.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using DevExpress.LookAndFeel;
using Quoted.ModuleLogin;

namespace Quoted
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            #region 启动单个程序
            int count = 0;
            Process[] processlist = Process.GetProcesses();
            foreach (Process process in processlist)
            {
                if(process.ProcessName == Process.GetCurrentProcess().ProcessName)
                {
                    count++;
                }
            }
            // The count includes this process, so more than one means another copy is already
            // running and this one exits silently.
            if(count > 1)
            {
                return;
            }
            #endregion
            #region 启动窗体
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.UserSkins.OfficeSkins.Register();
            UserLookAndFeel.Default.SetSkinStyle("Office 2010 Silver");
            Login frm = new Login();
            frm.ShowDialog();
            // Closing or cancelling the login dialog ends Main without starting the main form.
            if (frm.DialogResult == DialogResult.OK)
            {
                Application.Run(new frmMain());
            }
            #endregion
        }
    }
}
