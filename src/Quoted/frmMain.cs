/*
 * Shows the logged-in user from the static Params, then nests the program rows from Datapi into a
 * tree that starts at pid 0.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pubs;

namespace Quoted
{
    /// <summary>
    /// 主窗体：登录用户与菜单程序树。
    /// </summary>
    public class frmMain : XtraForm
    {
        private LabelControl labUser;
        private TreeView treePrograms;

        public frmMain()
        {
            InitializeComponent();
            labUser.Text = Params.true_name + "  " + Params.dept_name + "  " + Params.org_name;
            DataTable dt = Datapi.getPrograms();
            if (dt != null) AddPrograms(treePrograms.Nodes, dt, 0);
            treePrograms.ExpandAll();
        }

        //按 pid 挂到上级 prog_id 之下
        private void AddPrograms(TreeNodeCollection nodes, DataTable dt, int pid)
        {
            // Each level takes the rows whose pid equals the parent's prog_id, so a row whose pid
            // is neither 0 nor any prog_id never appears. The cast below needs prog_id to be an
            // Int32 column.
            foreach (DataRow row in dt.Select("pid=" + pid))
            {
                AddPrograms(nodes.Add(row["prog_name"].ToString()).Nodes, dt, (int)row["prog_id"]);
            }
        }

        private void InitializeComponent()
        {
            this.labUser = new LabelControl { Name = "labUser", Dock = DockStyle.Top, AutoSize = false, Height = 28, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            this.treePrograms = new TreeView { Name = "treePrograms", Dock = DockStyle.Fill };
            this.Controls.Add(this.treePrograms);
            this.Controls.Add(this.labUser);
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Name = "frmMain";
            this.Text = "Quoted";
        }
    }
}
