/*
 * Runs the hidden main form end to end. Each capture test builds Settings, saves them, starts the
 * form, presses the shortcut with xdotool, waits for the one new file in the server folder and
 * checks its format, size and the clipboard URL. Start and AssertUploaded hold the steps these
 * tests share. Each test uses the temp folder's random names and its own folders, so it only looks
 * at files that appeared after its own "before" listing.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuikSnap.Tests
{
    /// <summary>
    /// The main form as Main builds it: a shortcut pressed with xdotool takes, saves and uploads a
    /// picture and puts its URL on the clipboard. Each test has shortcuts of its own, since a key
    /// stays grabbed for the form that registered it first. The modifiers are let go last, as a
    /// person does: a key that goes up while the shortcut is held goes to the grab, not the forms.
    /// </summary>
    public class CaptureTests
    {
        /// <summary>
        /// Settings must be saved before the form is built, because its field initializer loads
        /// them and its constructor registers the shortcuts from them.
        /// </summary>
        static QuikSnap Start(Settings settings)
        {
            settings.Save();
            QuikSnap main = new QuikSnap();
            // Show goes through the overridden SetVisibleCore, so the form stays hidden, as the
            // first test asserts.
            main.Show();
            return main;
        }

        static void AssertUploaded(string file, string url, ImageFormat format, Size size)
        {
            // Image.FromFile keeps the file open until the image is disposed, hence the using
            // block.
            using (Image image = Image.FromFile(file))
            {
                // RawFormat gives the format the file was written in, which Save takes from
                // Settings.Format.
                Assert.Equal(format, image.RawFormat);
                Assert.Equal(size, image.Size);
            }
            Assert.Equal(url + Path.GetFileName(file), Clipboard.GetText());
        }

        [Fact]
        public void StartsHiddenWithATrayMenuThatOpensTheDialogs()
        {
            // The menu handlers open the dialogs; both must be listed in Application.OpenForms,
            // and they are disposed so that later tests do not find them.
            using (QuikSnap main = Start(Support.UploadSettings("FTP")))
            {
                Assert.False(main.Visible);
                Menu.MenuItemCollection items = main.trayIcon.ContextMenu.MenuItems;
                Assert.Equal(new[] { "Settings", "Check for Updates", "Exit" }, items.Cast<MenuItem>().Select(item => item.Text));
                items[0].PerformClick();
                items[1].PerformClick();
                Form[] opened = Application.OpenForms.Cast<Form>().Where(form => form is SettingsForm || form is Update).ToArray();
                Assert.Equal(2, opened.Length);
                foreach (Form form in opened)
                    form.Dispose();
            }
        }

        [Fact]
        public void ScreenShortcutUploadsTheWholeScreenOverSftp()
        {
            Settings settings = Support.UploadSettings("SFTP (Recommended)");
            settings.Screenshortcut = "Ctrl+Shift+4";
            using (QuikSnap main = Start(settings))
            {
                string[] before = Directory.GetFiles(Support.SftpFolder);
                // "Ctrl+Shift+4" parses to modifiers 2 | 4 = 6 and Keys.D4, which RegisterHotKey
                // takes under id SCREEN.
                Support.Xdotool("keydown ctrl+shift key 4 keyup ctrl+shift");
                string file = Support.NewFile(Support.SftpFolder, before);
                Assert.EndsWith(".png", file);
                // CaptureScreen copies SystemInformation.VirtualScreen, so the picture matches its
                // size however many monitors there are.
                AssertUploaded(file, settings.Url, ImageFormat.Png, SystemInformation.VirtualScreen.Size);
            }
        }

        [Fact]
        public void WindowShortcutUploadsTheForegroundWindowOverFtpAndSavesItLocally()
        {
            Settings settings = Support.UploadSettings("FTP");
            settings.Format = "JPG";
            settings.Windowshortcut = "Ctrl+F5";
            settings.SaveToFile = "True";
            // A fresh folder for each run, so the local copy found by name can only be this run's.
            settings.SaveToFilePath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            using (QuikSnap main = Start(settings))
            using (Form window = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(40, 60, 320, 240) })
            {
                window.Show();
                // Lets the window be mapped and placed before xdotool gives it focus.
                Support.PumpFor(500);
                string[] before = Directory.GetFiles(Support.FtpFolder);
                // The --sync option waits until the window has focus, so GetForegroundWindow
                // returns it and the capture has its 320 by 240 bounds.
                Support.Xdotool("windowfocus --sync " + window.Handle + " keydown ctrl key F5 keyup ctrl");
                string file = Support.NewFile(Support.FtpFolder, before);
                AssertUploaded(file, settings.Url, ImageFormat.Jpeg, new Size(320, 240));
                // Save writes the same image under the same name and format to the temp folder,
                // which is uploaded, and to SaveToFilePath; the two files must be equal byte for
                // byte.
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(settings.SaveToFilePath, Path.GetFileName(file))));
            }
        }

        [Fact]
        public void RegionShortcutUploadsTheDraggedPartAndNothingAfterEscape()
        {
            Settings settings = Support.UploadSettings("SFTP (Recommended)");
            settings.Format = "GIF";
            settings.Regionshortcut = "Ctrl+Q";
            using (QuikSnap main = Start(settings))
            {
                string[] before = Directory.GetFiles(Support.SftpFolder);
                // The sleep gives the region form time to open before Escape. Pump waits for
                // xdotool to end, then PumpFor leaves time for any upload. Because CaptureRegion
                // returns on ArgumentException, the folder must stay unchanged.
                System.Diagnostics.Process escape = Support.Xdotool("keydown ctrl key q keyup ctrl sleep 2 key Escape");
                Support.Pump(() => escape.HasExited);
                Support.PumpFor(1000);
                Assert.Equal(before, Directory.GetFiles(Support.SftpFolder));

                // Dragging from (100,100) to (300,250) selects 300 - 100 = 200 by 250 - 100 = 150,
                // the size the upload must have.
                Support.Xdotool("keydown ctrl key q keyup ctrl sleep 2 mousemove 100 100 mousedown 1 mousemove 200 200 mousemove 300 250 mouseup 1");
                string file = Support.NewFile(Support.SftpFolder, before);
                AssertUploaded(file, settings.Url, ImageFormat.Gif, new Size(200, 150));
            }
        }

        [Fact]
        public void ShortcutTextGivesModifiersAndKey()
        {
            int modifiers;
            Assert.Equal(Keys.D4, QuikSnap.ParseShortcut("Ctrl+Shift+4", out modifiers));
            // MOD_CONTROL is 2 and MOD_SHIFT is 4; a lone key sets no modifier.
            Assert.Equal(2 | 4, modifiers);
            Assert.Equal(Keys.F5, QuikSnap.ParseShortcut("Alt+F5", out modifiers));
            Assert.Equal(1, modifiers);
            Assert.Equal(Keys.Q, QuikSnap.ParseShortcut("Q", out modifiers));
            Assert.Equal(0, modifiers);
        }
    }
}
