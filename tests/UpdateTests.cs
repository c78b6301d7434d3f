/*
 * Checks the Update dialog against the files in the served releases folder. Its info box must
 * contain the served version and change notes. After a failed download it must show a message and
 * enable both buttons again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace QuikSnap.Tests
{
    /// <summary>
    /// Against the stand-in update server in stubs/updates, which .ci/run starts.
    /// </summary>
    public class UpdateTests
    {
        /// <summary>
        /// Goes up from the test assembly's folder to the served releases folder, which holds the
        /// files the assertions compare against.
        /// </summary>
        static readonly string served = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(UpdateTests).Assembly.Location), "../../../../stubs/updates/releases/personal"));

        [Fact]
        public void ShowsTheVersionAndTheChanges()
        {
            using (Update update = new Update())
            {
                string text = update.Controls.Find("infoBox", true)[0].Text;
                Assert.Contains(File.ReadAllText(Path.Combine(served, "version.txt")).Trim(), text);
                Assert.Contains(File.ReadAllText(Path.Combine(served, "info.txt")).Trim(), text);
            }
        }

        [Fact]
        public void AFailedDownloadSaysSoAndGivesTheButtonsBack()
        {
            string installer = Path.Combine(served, "setup.exe");
            // Moving the installer away makes the download fail; finally moves it back so that
            // later runs still find it.
            File.Move(installer, installer + ".away");
            try
            {
                using (Update update = new Update())
                {
                    update.Show();
                    Button yes = (Button)update.Controls.Find("yesButton", true)[0];
                    Button no = (Button)update.Controls.Find("noButton", true)[0];
                    Assert.Equal("The update could not be downloaded.", Support.CloseMessageBox(() => yes.PerformClick()));
                    Assert.True(yes.Enabled);
                    Assert.True(no.Enabled);
                }
            }
            finally
            {
                File.Move(installer + ".away", installer);
            }
        }
    }
}
