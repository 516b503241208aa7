/*
 * Covers the update path. A version notice for organisation 902 is compared with the running
 * assembly's version. VerUpdate downloads the configured build with progress. GrownDialogForm
 * keeps its fixed-dialog settings from both constructors.
 */
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Ctrls;
using DevExpress.XtraEditors;
using Pubs;
using Quoted.ModuleLogin;
using Xunit;

namespace Quoted.Tests
{
    public class UpdateTests
    {
        [Fact]
        public void OnlyAnotherVersionNoticeOpensTheUpdate()
        {
            Params.org_id_quote = 902;
            Datapi.Del("y_meta", "org_id=902");
            // The cache is cleared after each change so that HasNewVersion reads the current
            // notice.
            LoginTests.ClearCaches();
            Assert.False(Login.HasNewVersion());
            Datapi.Insert("y_meta", "{\"meta_type\":\"notice\",\"meta_key\":\"version\",\"meta_value\":\"" + typeof(Login).Assembly.GetName().Version + "\",\"org_id\":\"902\"}");
            LoginTests.ClearCaches();
            // A notice equal to the running version does not count as new.
            Assert.False(Login.HasNewVersion());
            Dataccess.Update("quote.y_meta", "org_id=902", "{\"meta_value\":\"9.9.9.9\"}");
            LoginTests.ClearCaches();
            Assert.True(Login.HasNewVersion());
        }

        [Fact]
        public void DownloadWritesTheServedBuildWithProgress()
        {
            string file = Path.GetTempFileName();
            ProgressBarControl progress = new ProgressBarControl();
            new VerUpdate("").DownloadFile(ConfigurationManager.AppSettings["update"], file, progress);
            Assert.Equal(File.ReadAllBytes("Quoted.exe"), File.ReadAllBytes(file));
            // The bar ends at the file's byte count and at its maximum, so progress is counted in
            // bytes.
            Assert.Equal(new FileInfo(file).Length, progress.Value);
            Assert.Equal(progress.Properties.Maximum, progress.Value);
        }

        [Fact]
        public void DialogBaseFormIsAFixedDialogEitherWay()
        {
            foreach (Form dialog in new[] { new GrownDialogForm(), new GrownDialogForm(new Container()) })
            {
                Assert.Equal(FormBorderStyle.FixedDialog, dialog.FormBorderStyle);
                Assert.Equal(FormStartPosition.CenterScreen, dialog.StartPosition);
                Assert.False(dialog.ShowInTaskbar || dialog.MinimizeBox || dialog.MaximizeBox);
            }
        }
    }
}
