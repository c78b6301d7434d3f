/*
 * Checks that Settings reads and writes its file in the application data folder, and tests the
 * dialog built from that file. The dialog must show the saved values, and its shortcut boxes must
 * record key presses. OK must refuse to save while any field is empty. Both tests rewrite the same
 * file, which the single-threaded test run allows.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace QuikSnap.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// The file that the tests expect Settings to use; deleting it brings back the state of a
        /// first run.
        /// </summary>
        static readonly string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "QuikSnap Personal", "settings.jsn");

        static Control Find(Form form, string name)
        {
            // Searches nested controls too; indexing [0] throws if no control has that name.
            return form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void MissingFileGivesDefaultsAndWhatSaveWritesLoadReads()
        {
            // With no file, Load must give empty strings, which RegisterShortcut treats as "no
            // shortcut".
            File.Delete(file);
            Settings defaults = Settings.Load();
            Assert.Equal("", defaults.Format);
            Assert.Equal("", defaults.Screenshortcut);

            Settings settings = Support.UploadSettings("FTP");
            settings.Regionshortcut = "Ctrl+Shift+6";
            settings.Save();
            Settings loaded = Settings.Load();
            Assert.Equal("FTP", loaded.Protocol);
            Assert.Equal("127.0.0.1:2121", loaded.Host);
            Assert.Equal("Ctrl+Shift+6", loaded.Regionshortcut);
        }

        [Fact]
        public void DialogShowsSettingsRecordsShortcutsAndRefusesEmptyFields()
        {
            Settings settings = Support.UploadSettings("FTP");
            settings.Format = "GIF";
            settings.Screenshortcut = "Ctrl+Shift+4";
            settings.SaveToFile = "True";
            settings.Save();
            using (SettingsForm form = new SettingsForm())
            {
                form.Show();
                Assert.Equal("GIF", Find(form, "formatComboBox").Text);
                Assert.Equal("FTP", Find(form, "protocolComboBox").Text);
                Assert.Equal("127.0.0.1:2121", Find(form, "hostBox").Text);
                Assert.Equal("Ctrl+Shift+4", Find(form, "screenCaptureShortcutBox").Text);
                // The path button and the path box follow the check box: checked enables them,
                // unchecked disables them.
                Assert.True(Find(form, "saveToFileButton").Enabled);
                ((CheckBox)Find(form, "saveToFileBox")).Checked = false;
                Assert.False(Find(form, "saveToFileTextBox").Enabled);

                // Ctrl held down repeats its key press; the next press after the key up starts anew.
                Control box = Find(form, "windowCaptureShortcutBox");
                box.Focus();
                Support.PumpFor(300);
                // WaitForExit makes sure every key has been sent before Pump starts checking the
                // box text.
                Support.Xdotool("windowfocus --sync " + form.Handle + " keydown ctrl keydown ctrl keydown shift key 8 keyup shift keyup ctrl").WaitForExit();
                Support.Pump(() => box.Text == "Ctrl+Shift+8");
                Support.Xdotool("key F7").WaitForExit();
                Support.Pump(() => box.Text == "F7");

                // Region shortcut is still empty, so OK must show the message and not write the
                // file: both its write time and the stored Windowshortcut stay as they were.
                DateTime saved = File.GetLastWriteTimeUtc(file);
                string message = Support.CloseMessageBox(() => ((Button)Find(form, "okButton")).PerformClick());
                Assert.Equal("Not all fields have been completed.  Please try again.", message);
                Assert.Equal(saved, File.GetLastWriteTimeUtc(file));
                Assert.Equal("", Settings.Load().Windowshortcut);

                // As when the stored format is in no list entry: none is selected, and OK asks again.
                Find(form, "regionCaptureShortcutBox").Text = "F9";
                ((ComboBox)Find(form, "formatComboBox")).SelectedIndex = -1;
                Assert.Equal(message, Support.CloseMessageBox(() => ((Button)Find(form, "okButton")).PerformClick()));
                Assert.Equal(saved, File.GetLastWriteTimeUtc(file));
            }
        }
    }
}
