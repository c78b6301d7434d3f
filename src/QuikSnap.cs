using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QuikSnap
{
    /// <summary>
    /// The hidden main form: it owns the tray icon, registers the global shortcuts and handles
    /// their WM_HOTKEY messages.
    /// </summary>
    public class QuikSnap : Form
    {
        const int WM_HOTKEY = 0x0312;
        const int MOD_ALT = 1, MOD_CONTROL = 2, MOD_SHIFT = 4;
        const int SCREEN = 1, WINDOW = 2, REGION = 3;

        Settings Settings = Settings.Load();
        internal NotifyIcon trayIcon;

        [DllImport("user32.dll")]
        static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new QuikSnap());
        }

        public QuikSnap()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuikSnap));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.ShowInTaskbar = false;
            this.Text = "QuikSnap Personal";

            trayIcon = new NotifyIcon();
            trayIcon.Icon = this.Icon;
            trayIcon.Text = "QuikSnap Personal";
            trayIcon.ContextMenu = new ContextMenu(new MenuItem[] {
                new MenuItem("Settings", (sender, e) => new SettingsForm().Show()),
                new MenuItem("Check for Updates", (sender, e) => new Update().Show()),
                new MenuItem("Exit", (sender, e) => { trayIcon.Visible = false; Application.Exit(); }) });
            trayIcon.Visible = true;

            RegisterShortcut(SCREEN, Settings.Screenshortcut);
            RegisterShortcut(WINDOW, Settings.Windowshortcut);
            RegisterShortcut(REGION, Settings.Regionshortcut);
        }

        /// <summary>
        /// Frees what memory the program can after a dialog is done with.
        /// </summary>
        public static void MinimizeMem()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Reads a shortcut as the settings dialog writes it: parts joined by "+", where "Ctrl",
        /// "Shift" and "Alt" are modifiers, a digit is the D0 to D9 key and anything else a Keys
        /// name. For example, "Ctrl+Shift+4" gives MOD_CONTROL | MOD_SHIFT and Keys.D4.
        /// </summary>
        internal static Keys ParseShortcut(string shortcut, out int modifiers)
        {
            modifiers = 0;
            Keys key = Keys.None;
            foreach (string part in shortcut.Split('+'))
            {
                if (part == "Ctrl")
                    modifiers |= MOD_CONTROL;
                else if (part == "Shift")
                    modifiers |= MOD_SHIFT;
                else if (part == "Alt")
                    modifiers |= MOD_ALT;
                else if (part.Length == 1 && Char.IsDigit(part[0]))
                    key = Keys.D0 + (part[0] - '0');
                else
                    key = (Keys)Enum.Parse(typeof(Keys), part);
            }
            return key;
        }

        void RegisterShortcut(int id, string shortcut)
        {
            // An empty shortcut, as on a first run, registers nothing.
            if (shortcut.Equals(""))
                return;

            int modifiers;
            Keys key = ParseShortcut(shortcut, out modifiers);
            RegisterHotKey(Handle, id, modifiers, (int)key);
        }

        protected override void SetVisibleCore(bool value)
        {
            // The main form never shows; only its handle is needed, for the hotkeys.
            base.SetVisibleCore(false);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HOTKEY)
            {
                int id = m.WParam.ToInt32();
                if (id == SCREEN)
                    Save(new Capture().CaptureScreen());
                else if (id == WINDOW)
                    Save(new Capture().CaptureWindow());
                else if (id == REGION)
                    CaptureRegion();
            }
            base.WndProc(ref m);
        }

        void CaptureRegion()
        {
            Image image;
            // Disposing the form frees its screenshot, whichever way the selection ended.
            using (Region region = new Region())
            {
                region.ShowDialog();
                try
                {
                    image = region.CaptureRegion();
                }
                catch (ArgumentException)
                {
                    // Escape, or a click without a drag, leaves no selection: nothing is taken.
                    return;
                }
            }
            Save(image);
        }

        /// <summary>
        /// Saves the picture in the chosen format under a new name, also into the local folder
        /// when that is on, uploads it and puts its URL on the clipboard.
        /// </summary>
        void Save(Image image)
        {
            ImageFormat format = ImageFormat.Png;
            if (Settings.Format.Equals("GIF"))
                format = ImageFormat.Gif;
            else if (Settings.Format.Equals("JPG"))
                format = ImageFormat.Jpeg;

            string folder = Path.GetTempPath();
            string name = Guid.NewGuid().ToString("N") + "." + Settings.Format.ToLower();
            image.Save(Path.Combine(folder, name), format);
            if (Settings.SaveToFile.Equals("True"))
                image.Save(Path.Combine(Settings.SaveToFilePath, name), format);
            image.Dispose();

            new Upload().upload(folder, name);
            Clipboard.SetText(Settings.Url + name);
            MinimizeMem();
        }

        public new class Capture
        {
            [StructLayout(LayoutKind.Sequential)]
            struct RECT
            {
                public int Left, Top, Right, Bottom;
            }

            [DllImport("user32.dll")]
            static extern IntPtr GetForegroundWindow();

            [DllImport("user32.dll")]
            static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

            /// <summary>
            /// The whole virtual screen, all monitors together.
            /// </summary>
            public Image CaptureScreen()
            {
                return CaptureRectangle(SystemInformation.VirtualScreen);
            }

            public Image CaptureWindow()
            {
                RECT rect;
                GetWindowRect(GetForegroundWindow(), out rect);
                return CaptureRectangle(Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom));
            }

            Image CaptureRectangle(Rectangle bounds)
            {
                Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                }
                return bitmap;
            }
        }
    }
}
