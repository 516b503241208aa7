using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Ctrls
{
    /// <summary>
    /// 对话框基础窗体<br/>
    ///   1.失去焦点时保持标题栏的激活外观
    /// </summary>
    public class GrownDialogForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 窗体类
        /// </summary>
        public GrownDialogForm()
        {
            InitializeComponent();
            // Set after InitializeComponent so these override designer values.
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        public GrownDialogForm(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// 标题栏激活状态处理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // 0x86 is WM_NCACTIVATE; a zero wParam means losing activation: answering 1 lets it
            // proceed while the title bar stays active-looking. Activation goes on to the base handler.
            if (m.Msg == 0x86 && m.WParam == IntPtr.Zero)
            {
                m.Result = new IntPtr(1);
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // GrownDialogForm
            //
            this.ClientSize = new System.Drawing.Size(492, 266);
            this.Name = "GrownDialogForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
