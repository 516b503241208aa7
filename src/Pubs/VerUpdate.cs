/*
 * Shows a borderless dialog that tells the user a newer version exists and displays the change
 * notes it was given. When the user asks, it downloads an installer and starts it. On load, the
 * form makes sure a temp folder exists on the root of the application's drive and empties it. The
 * update button then streams the installer into that folder, drives the progress bar, launches the
 * file and exits the application. Any error during this is shown in a message box, and the
 * application exits anyway.
 */
namespace Pubs
{
    using Ctrls;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using Quoted.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;

    public class VerUpdate : GrownDialogForm
    {
        private IContainer components = null;
        private PanelControl panelControl1;
        private PanelControl panelControl2;
        private PanelControl panelControl3;
        private string tempPath = "";
        private DirectoryInfo appDir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        private ProgressBarControl prgProgress;
        private LabelControl labMsg;
        private LabelControl labMessage;
        private SimpleButton btnUpdate;
        private string msg;
        private LabelControl labelControl4;
        private PictureEdit pictureEdit2;

        public VerUpdate(string msg)
        {
            // The notes are stored before InitializeComponent and are read only when the Load
            // event fills labMsg.
            this.msg = msg;
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnUpdate.Visible = false;
                this.labMessage.Text = "正在下载新版本，一会儿就好 ...";
                this.labMsg.Visible = false;
                // Computed the same way as in Load, so the download lands in the folder Load
                // prepared. For an application under D:\App\ this is D:\temp.
                this.tempPath = Path.Combine(this.appDir.Root.ToString(), "temp");
                this.prgProgress.Visible = true;
                // The "update" app setting overrides the fallback address. The call blocks until
                // the whole file is written, so Process.Start sees a complete file.
                this.DownloadFile(System.Configuration.ConfigurationManager.AppSettings["update"] ?? "http://downloads.example/ver/belnoza_quoted.exe", Path.Combine(this.tempPath, "belnoza_quoted.exe"), this.prgProgress);
                System.Diagnostics.Process.Start(Path.Combine(this.tempPath, "belnoza_quoted.exe"));
                Application.Exit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示信息");
                Application.Exit();
            }
        }


        public void DeleteFolder(string dir)
        {
            // A folder that does not exist is ignored. Recursion deletes files at every depth, but
            // the subdirectories themselves are left in place.
            if (Directory.Exists(dir))
            {
                string[] fileSystemEntries = Directory.GetFileSystemEntries(dir);
                for (int i = 0; i < fileSystemEntries.Length; i++)
                {
                    string path = fileSystemEntries[i];
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                    else
                    {
                        this.DeleteFolder(path);
                    }
                }
            }
        }

        public void DownloadFile(string URL, string filename)
        {
            this.DownloadFile(URL, filename, null);
        }

        public void DownloadFile(string URL, string filename, ProgressBarControl prog)
        {
            HttpWebRequest request = (HttpWebRequest) HttpWebRequest.Create(URL);
            using (HttpWebResponse response = (HttpWebResponse) request.GetResponse())
            {
                long contentLength = response.ContentLength;
                // ContentLength is -1 when the server sends no length. Maximum then keeps its
                // default, and only EditValue changes.
                if (prog != null && contentLength > 0)
                {
                    prog.Properties.Maximum = (int) contentLength;
                }
                using (Stream responseStream = response.GetResponseStream())
                using (Stream fileStream = new FileStream(filename, FileMode.Create))
                {
                    long received = 0L;
                    // Each Read fills up to 102400 bytes and returns the count, or 0 at end of
                    // stream, which ends the loop. For a 250000-byte file the reads could be
                    // 102400, 102400 and 45200.
                    byte[] buffer = new byte[102400];
                    for (int i = responseStream.Read(buffer, 0, buffer.Length); i > 0; i = responseStream.Read(buffer, 0, buffer.Length))
                    {
                        received += i;
                        // The download runs on the UI thread, so DoEvents lets the form repaint
                        // the progress bar between chunks.
                        Application.DoEvents();
                        fileStream.Write(buffer, 0, i);
                        if (prog != null)
                        {
                            prog.EditValue = (int) received;
                        }
                    }
                    fileStream.Close();
                    responseStream.Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelControl1 = new PanelControl();
            this.labelControl4 = new LabelControl();
            this.pictureEdit2 = new PictureEdit();
            this.panelControl2 = new PanelControl();
            this.panelControl3 = new PanelControl();
            this.prgProgress = new ProgressBarControl();
            this.labMsg = new LabelControl();
            this.labMessage = new LabelControl();
            this.btnUpdate = new SimpleButton();
            ((ISupportInitialize) this.panelControl1).BeginInit();
            this.panelControl1.SuspendLayout();
            this.pictureEdit2.Properties.BeginInit();
            ((ISupportInitialize) this.panelControl2).BeginInit();
            this.panelControl2.SuspendLayout();
            ((ISupportInitialize) this.panelControl3).BeginInit();
            this.panelControl3.SuspendLayout();
            this.prgProgress.Properties.BeginInit();
            base.SuspendLayout();
            this.panelControl1.Appearance.BackColor = Color.Teal;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.pictureEdit2);
            this.panelControl1.Dock = DockStyle.Top;
            this.panelControl1.Location = new Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(476, 60);
            this.panelControl1.TabIndex = 1;
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 24f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelControl4.Appearance.ForeColor = Color.White;
            this.labelControl4.Location = new Point(84, 9);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(128, 39);
            this.labelControl4.TabIndex = 21;
            this.labelControl4.Text = "提示信息";
            this.pictureEdit2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureEdit2.Cursor = Cursors.Hand;
            this.pictureEdit2.EditValue = Resources.mark_info;
            this.pictureEdit2.Location = new Point(20, 10);
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.AllowFocused = false;
            this.pictureEdit2.Properties.Appearance.BackColor = Color.Transparent;
            this.pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit2.Properties.BorderStyle = BorderStyles.NoBorder;
            this.pictureEdit2.Size = new Size(47, 43);
            this.pictureEdit2.TabIndex = 20;
            this.panelControl2.Appearance.BackColor = Color.Teal;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.panelControl3);
            this.panelControl2.Dock = DockStyle.Fill;
            this.panelControl2.Location = new Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new Padding(1);
            this.panelControl2.Size = new Size(478, 263);
            this.panelControl2.TabIndex = 2;
            this.panelControl3.Appearance.BackColor = Color.White;
            this.panelControl3.Appearance.Options.UseBackColor = true;
            this.panelControl3.BorderStyle = BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.prgProgress);
            this.panelControl3.Controls.Add(this.labMsg);
            this.panelControl3.Controls.Add(this.panelControl1);
            this.panelControl3.Controls.Add(this.labMessage);
            this.panelControl3.Controls.Add(this.btnUpdate);
            this.panelControl3.Dock = DockStyle.Fill;
            this.panelControl3.Location = new Point(1, 1);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new Size(476, 261);
            this.panelControl3.TabIndex = 0;
            this.prgProgress.Location = new Point(40, 167);
            this.prgProgress.Name = "prgProgress";
            this.prgProgress.Properties.Appearance.BackColor = Color.Turquoise;
            this.prgProgress.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.prgProgress.Properties.Appearance.ForeColor = Color.FromArgb(192, 0, 0);
            this.prgProgress.Properties.BorderStyle = BorderStyles.UltraFlat;
            this.prgProgress.Properties.ShowTitle = true;
            this.prgProgress.Size = new Size(396, 33);
            this.prgProgress.TabIndex = 0;
            this.labMsg.Appearance.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labMsg.Appearance.ForeColor = Color.Maroon;
            this.labMsg.Location = new Point(99, 139);
            this.labMsg.Name = "labMsg";
            this.labMsg.Size = new Size(48, 14);
            this.labMsg.TabIndex = 4;
            this.labMsg.Text = "升级日志";
            this.labMessage.Appearance.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labMessage.Appearance.ForeColor = Color.DimGray;
            this.labMessage.Location = new Point(101, 117);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new Size(148, 14);
            this.labMessage.TabIndex = 3;
            this.labMessage.Text = "现在有新版本，请您升级 ...";
            this.btnUpdate.AllowFocus = false;
            this.btnUpdate.Appearance.BackColor = Color.Green;
            this.btnUpdate.Appearance.BackColor2 = Color.Green;
            this.btnUpdate.Appearance.BorderColor = Color.Green;
            this.btnUpdate.Appearance.ForeColor = Color.White;
            this.btnUpdate.Appearance.Options.UseBackColor = true;
            this.btnUpdate.Appearance.Options.UseBorderColor = true;
            this.btnUpdate.Appearance.Options.UseForeColor = true;
            this.btnUpdate.ButtonStyle = BorderStyles.UltraFlat;
            this.btnUpdate.Image = Resources.bn_confirm_w;
            this.btnUpdate.Location = new Point(181, 201);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(114, 30);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "立即升级";
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(478, 263);
            base.Controls.Add(this.panelControl2);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "VerUpdate";
            this.Text = "VerUpdate";
            base.Load += new EventHandler(this.VerUpdate_Load);
            ((ISupportInitialize) this.panelControl1).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.pictureEdit2.Properties.EndInit();
            ((ISupportInitialize) this.panelControl2).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((ISupportInitialize) this.panelControl3).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            this.prgProgress.Properties.EndInit();
            base.ResumeLayout(false);
        }

        private void VerUpdate_Load(object sender, EventArgs e)
        {
            // The bar stays hidden until btnUpdate_Click shows it.
            this.prgProgress.Visible = false;
            this.labMsg.Text = "主要更新：" + this.msg;
            try
            {
                this.tempPath = Path.Combine(this.appDir.Root.ToString(), "temp");
                if (!Directory.Exists(this.tempPath))
                {
                    Directory.CreateDirectory(this.tempPath);
                }
                // Clears leftovers from earlier downloads. Failures while creating or clearing the
                // folder are swallowed, so the dialog still opens.
                this.DeleteFolder(this.tempPath);
            }
            catch
            {
            }
        }
    }
}
