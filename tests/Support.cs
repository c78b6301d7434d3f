using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// One display, one settings file and one set of servers: the tests run one at a time, on one
// thread, which owns every window.
[assembly: CollectionBehavior(DisableTestParallelization = true, MaxParallelThreads = 1)]

namespace QuikSnap.Tests
{
    /// <summary>
    /// What the tests share: the servers that .ci/run starts, keys and mouse through xdotool, and a
    /// message loop for the forms.
    /// </summary>
    static class Support
    {
        public const string SftpFolder = "/tmp/quiksnap-sftp";
        public const string FtpFolder = "/tmp/quiksnap-ftp/shots";

        public static Settings UploadSettings(string protocol)
        {
            Directory.CreateDirectory(FtpFolder);
            bool sftp = protocol == "SFTP (Recommended)";
            return new Settings
            {
                Format = "PNG", Url = "http://shots.test/", Protocol = protocol,
                // The FTP branch takes no port from Settings.Port: it goes with the host.
                Host = sftp ? "127.0.0.1" : "127.0.0.1:2121", Port = "2222",
                Username = "quiksnap", Password = "quiksnap-test",
                Path = sftp ? SftpFolder : "shots", SaveToFile = "False", SaveToFilePath = ""
            };
        }

        public static Process Xdotool(string arguments)
        {
            return Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false });
        }

        /// <summary>
        /// Runs the message loop until the condition holds, or fails after the timeout.
        /// </summary>
        public static void Pump(Func<bool> condition, int seconds = 20)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void PumpFor(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            Pump(() => watch.ElapsedMilliseconds > milliseconds);
        }

        /// <summary>
        /// Waits for one file to arrive in the folder beside those that were there before.
        /// </summary>
        public static string NewFile(string folder, string[] before)
        {
            string[] added = null;
            Pump(() => (added = Directory.GetFiles(folder).Except(before).ToArray()).Length > 0);
            PumpFor(300);
            return Assert.Single(added);
        }

        /// <summary>
        /// Runs the action, which shows a message box, and closes the box. Returns its text.
        /// </summary>
        public static string CloseMessageBox(Action action)
        {
            string text = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    timer.Stop();
                    // Mono's message box draws its text; it keeps it in this field.
                    text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            action();
            Pump(() => text != null);
            timer.Dispose();
            return text;
        }
    }
}
