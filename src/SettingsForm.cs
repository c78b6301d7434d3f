/*
 * Shows the program's settings in a two-tab dialog and writes them back. The form loads a Settings
 * object when it is built, copies its values into the controls, and reads the per-user Run
 * registry key to tick the startup box. OK requires the format, protocol, upload and shortcut
 * fields to be filled in. It then copies the controls into Settings, saves, updates the Run key,
 * starts a new instance of the executable and kills the current process. Each shortcut box records
 * a key combination: KeyDown collects display names for the pressed keys in a list for that box,
 * and KeyUp shows them joined with "+".
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;

namespace QuikSnap
{
    public class SettingsForm : Form
    {
        System.ComponentModel.IContainer components;
        Button okButton;
        Button cancelButton;
        FolderBrowserDialog localAskDialog;
        TabPage uploadTab;
        TextBox passwordBox;
        TextBox usernameBox;
        TextBox hostBox;
        Label passwordLabel;
        Label usernameLabel;
        Label hostLabel;
        ComboBox protocolComboBox;
        Label protocolLabel;
        TabPage generalTab;
        TextBox urlBox;
        Label urlLabel;
        ComboBox formatComboBox;
        Label formatLabel;
        TabControl tabControl;
        Label portLabel;
        TextBox portBox;
        Label pathLabel;
        TextBox pathBox;
        TextBox windowCaptureShortcutBox;
        TextBox regionCaptureShortcutBox;
        Label windowCaptureShortcutLabel;
        Label regionCaptureShortcutLabel;
        TextBox screenCaptureShortcutBox;
        Label screenCaptureShortcutLabel;
        CheckBox startupBox;
        CheckBox saveToFileBox;
        Button saveToFileButton;
        TextBox saveToFileTextBox;
        /// <summary>
        /// Loaded once when the form is created; the controls edit this instance and Save in
        /// OkButtonClick persists it.
        /// </summary>
        Settings Settings = Settings.Load();
        /// <summary>
        /// Opened writable (second argument true) because SetStartup adds or deletes a value here;
        /// Dispose closes it.
        /// </summary>
        RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
        /// <summary>
        /// Each shortcut box has its own list of display names for the keys in the current
        /// combination, in press order.
        /// </summary>
        List<string> keysListScreen = new List<string>();
        List<string> keysListWindow = new List<string>();
        List<string> keysListRegion = new List<string>();
        /// <summary>
        /// Parallel arrays: old[i] is a Keys name and replace[i] is how it is shown, e.g.
        /// ControlKey becomes Ctrl and D1 becomes 1. Both arrays must keep the same length and
        /// order.
        /// </summary>
        private string[] old = { "ControlKey", "ShiftKey", "Menu", "D1", "D2", "D3", "D4", "D5", "D6", "D7", "D8", "D9", "D0" };
        private string[] replace = { "Ctrl", "Shift", "Alt", "1", "2", "3", "4", "5", "6", "7", "8", "9", "0" };

        public SettingsForm()
        {
            InitializeComponent();

            // FindString matches a prefix without regard to case, so a stored "SFTP" selects "SFTP
            // (Recommended)". If nothing matches it returns -1, which leaves no item selected, and
            // OK then refuses to save.
            formatComboBox.SelectedIndex = formatComboBox.FindString(Settings.Format);
            urlBox.Text = Settings.Url;
            protocolComboBox.SelectedIndex = protocolComboBox.FindString(Settings.Protocol);
            hostBox.Text = Settings.Host;
            usernameBox.Text = Settings.Username;
            passwordBox.Text = Settings.Password;
            portBox.Text = Settings.Port;
            pathBox.Text = Settings.Path;
            screenCaptureShortcutBox.Text = Settings.Screenshortcut;
            windowCaptureShortcutBox.Text = Settings.Windowshortcut;
            regionCaptureShortcutBox.Text = Settings.Regionshortcut;
            saveToFileTextBox.Text = Settings.SaveToFilePath;

            // Only whether the value exists under Run decides the checkbox, not the path it holds.
            if (rk.GetValue("QuikSnap Personal") != null)
            {
                startupBox.Checked = true;
            }
            else
            {
                startupBox.Checked = false;
            }

            bool saveToFileActive = false;

            // Convert.ToBoolean accepts only "True" or "False" (case-insensitive) and throws on an
            // empty string, so an unset value is treated as false.
            if (!Settings.SaveToFile.Equals(""))
            {
                saveToFileActive = Convert.ToBoolean(Settings.SaveToFile);
            }

            if (saveToFileActive)
            {
                saveToFileBox.Checked = true;
            }
            else
            {
                saveToFileBox.Checked = false;   
            }

            // Setting Checked to true above already raises CheckedChanged and enables these
            // controls. When it stays false no event fires, so this block is what disables them.
            if (saveToFileBox.Checked)
            {
                saveToFileTextBox.Enabled = true;
                saveToFileButton.Enabled = true;
            }
            else
            {
                saveToFileTextBox.Enabled = false;
                saveToFileButton.Enabled = false;   
            }

            QuikSnap.MinimizeMem();
        }
        
        void CancelButtonClick(object sender, EventArgs e)
        {
            QuikSnap.MinimizeMem();
            Close();
        }

        void OkButtonClick(object sender, EventArgs e)
        {
            // The save-to-file path and both checkboxes are not part of this check, so an empty
            // folder path is accepted. SelectedItem is null when a combo box has no selection.
            object[] fieldsCheck = { formatComboBox.SelectedItem, urlBox.Text, protocolComboBox.SelectedItem, hostBox.Text, usernameBox.Text, passwordBox.Text, portBox.Text, pathBox.Text, screenCaptureShortcutBox.Text, windowCaptureShortcutBox.Text, regionCaptureShortcutBox.Text };
            if (fieldsCheck.Any(v => v == null || v.Equals("")))
            {
                MessageBox.Show("Not all fields have been completed.  Please try again.");
            }
            else
            {
                Settings.Format = formatComboBox.SelectedItem.ToString();
                Settings.Url = urlBox.Text;
                Settings.Protocol = protocolComboBox.SelectedItem.ToString();
                Settings.Host = hostBox.Text;
                Settings.Username = usernameBox.Text;
                Settings.Password = passwordBox.Text;
                Settings.Port = portBox.Text;
                Settings.Path = pathBox.Text;
                Settings.Screenshortcut = screenCaptureShortcutBox.Text;
                Settings.Windowshortcut = windowCaptureShortcutBox.Text;
                Settings.Regionshortcut = regionCaptureShortcutBox.Text;
                // Stored as "True" or "False", which the constructor reads back with
                // Convert.ToBoolean.
                Settings.SaveToFile = Convert.ToString(saveToFileBox.Checked);
                Settings.SaveToFilePath = saveToFileTextBox.Text;

                // Saved before the restart below so the new process reads the updated values.
                Settings.Save();
                SetStartup();

                Close();

                // A new instance is started first, then Kill ends this process at once, so no code
                // after this point runs and no normal shutdown takes place.
                System.Diagnostics.Process.Start(System.Windows.Forms.Application.ExecutablePath);
                Process thisProc = Process.GetCurrentProcess();
                thisProc.Kill();
            }
        }

        void LocalAskButtonClick(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            fbd.ShowDialog();
        }

        /// <summary>
        /// When checked, the executable's path is stored under the value name. Otherwise the value
        /// is deleted; false tells DeleteValue not to throw if the value is absent.
        /// </summary>
        void SetStartup()
        {
            if (startupBox.Checked)
            {
                rk.SetValue("QuikSnap Personal", Application.ExecutablePath);
            }
            else
            {
                try
                {
                    rk.DeleteValue("QuikSnap Personal", false);
                }
                catch (NullReferenceException)
                {
                }
            }
            // Written now: the restart kills this process, and Mono's registry writes only later.
            rk.Flush();
        }

        private void ScreenCaptureShortcutBoxKeyDown(object sender, KeyEventArgs e)
        {
            // Text is set only by KeyUp, so non-empty text means an earlier combination was
            // finished. The first KeyDown after that clears the list and starts a new combination.
            if (screenCaptureShortcutBox.Text != "")
            {
                keysListScreen.Clear();
                screenCaptureShortcutBox.Text = "";
            }

            // The list holds translated names, so a key is checked both as-is and through
            // old/replace. Holding Ctrl repeats ControlKey KeyDown events; "Ctrl" is already in
            // the list, so it is added only once.
            if (keysListScreen.Contains(e.KeyCode.ToString()) || (old.Contains(e.KeyCode.ToString()) && keysListScreen.Contains(replace[Array.IndexOf(old, e.KeyCode.ToString())])))
            {
                // Key has already been pressed
            }
            else
            {
                if (old.Contains(e.KeyCode.ToString()))
                {
                    int index = Array.IndexOf(old, e.KeyCode.ToString());
                    keysListScreen.Add(replace[index]);
                }
                else
                {
                    keysListScreen.Add(e.KeyCode.ToString());
                }
            }
        }

        private void ScreenCaptureShortcutBoxKeyUp(object sender, KeyEventArgs e)
        {
            // Runs on every key release. Pressing Ctrl, Shift and S and then releasing any of them
            // gives "Ctrl+Shift+S". Because the text is now non-empty, any later KeyDown starts
            // over.
            var shortcut = String.Join("+", keysListScreen.ToArray());
            screenCaptureShortcutBox.Text = shortcut;
        }

        /// <summary>
        /// Works the same way as the screen-capture handler, but uses keysListWindow and the window
        /// shortcut box.
        /// </summary>
        private void WindowCaptureShortcutBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (windowCaptureShortcutBox.Text != "")
            {
                keysListWindow.Clear();
                windowCaptureShortcutBox.Text = "";
            }

            // The list stores translated names, so both the raw and the replaced name are checked
            // to skip keys that auto-repeat while held.
            if (keysListWindow.Contains(e.KeyCode.ToString()) || (old.Contains(e.KeyCode.ToString()) && keysListWindow.Contains(replace[Array.IndexOf(old, e.KeyCode.ToString())])))
            {
                // Key has already been pressed
            }
            else
            {
                if (old.Contains(e.KeyCode.ToString()))
                {
                    int index = Array.IndexOf(old, e.KeyCode.ToString());
                    keysListWindow.Add(replace[index]);
                }
                else
                {
                    keysListWindow.Add(e.KeyCode.ToString());
                }
            }
        }

        private void WindowCaptureShortcutBoxKeyUp(object sender, KeyEventArgs e)
        {
            // Shows the window combination joined with "+" on each release; the next KeyDown then
            // resets the list.
            var shortcut = String.Join("+", keysListWindow.ToArray());
            windowCaptureShortcutBox.Text = shortcut;
        }

        /// <summary>
        /// Works the same way as the screen-capture handler, but uses keysListRegion and the region
        /// shortcut box.
        /// </summary>
        private void RegionCaptureShortcutBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (regionCaptureShortcutBox.Text != "")
            {
                keysListRegion.Clear();
                regionCaptureShortcutBox.Text = "";
            }

            // Skips a key already in the list under its raw or translated name, so holding it down
            // does not add it twice.
            if (keysListRegion.Contains(e.KeyCode.ToString()) || (old.Contains(e.KeyCode.ToString()) && keysListRegion.Contains(replace[Array.IndexOf(old, e.KeyCode.ToString())])))
            {
                // Key has already been pressed
            }
            else
            {
                if (old.Contains(e.KeyCode.ToString()))
                {
                    int index = Array.IndexOf(old, e.KeyCode.ToString());
                    keysListRegion.Add(replace[index]);
                }
                else
                {
                    keysListRegion.Add(e.KeyCode.ToString());
                }
            }
        }

        private void RegionCaptureShortcutBoxKeyUp(object sender, KeyEventArgs e)
        {
            // Shows the region combination joined with "+"; non-empty text makes the next KeyDown
            // start a new combination.
            var shortcut = String.Join("+", keysListRegion.ToArray());
            regionCaptureShortcutBox.Text = shortcut;
        }

        /// <summary>
        /// Keeps the path box and Choose Path button enabled only while saving to a local file is
        /// ticked; the constructor applies the same rule.
        /// </summary>
        private void SaveToFileBoxCheckChanged(object sender, EventArgs e)
        {
            if (saveToFileBox.Checked)
            {
                saveToFileTextBox.Enabled = true;
                saveToFileButton.Enabled = true;
            }
            else
            {
                saveToFileTextBox.Enabled = false;
                saveToFileButton.Enabled = false;
            }
        }

        private void SaveToFileButtonClick(object sender, EventArgs e)
        {
            FolderBrowserDialog saveToFileFolderDialog = new FolderBrowserDialog();
            saveToFileFolderDialog.Description = "Select folder to save screenshots to.";
            // The path changes only when the dialog returns OK; cancelling keeps the previous
            // text.
            if (saveToFileFolderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                saveToFileTextBox.Text = saveToFileFolderDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The Run key opened in the field initializer is released together with the other
                // managed resources.
                rk.Close();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.localAskDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.uploadTab = new System.Windows.Forms.TabPage();
            this.pathLabel = new System.Windows.Forms.Label();
            this.pathBox = new System.Windows.Forms.TextBox();
            this.portLabel = new System.Windows.Forms.Label();
            this.portBox = new System.Windows.Forms.TextBox();
            this.passwordBox = new System.Windows.Forms.TextBox();
            this.usernameBox = new System.Windows.Forms.TextBox();
            this.hostBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.usernameLabel = new System.Windows.Forms.Label();
            this.hostLabel = new System.Windows.Forms.Label();
            this.protocolComboBox = new System.Windows.Forms.ComboBox();
            this.protocolLabel = new System.Windows.Forms.Label();
            this.generalTab = new System.Windows.Forms.TabPage();
            this.saveToFileButton = new System.Windows.Forms.Button();
            this.saveToFileTextBox = new System.Windows.Forms.TextBox();
            this.saveToFileBox = new System.Windows.Forms.CheckBox();
            this.startupBox = new System.Windows.Forms.CheckBox();
            this.windowCaptureShortcutBox = new System.Windows.Forms.TextBox();
            this.regionCaptureShortcutBox = new System.Windows.Forms.TextBox();
            this.windowCaptureShortcutLabel = new System.Windows.Forms.Label();
            this.regionCaptureShortcutLabel = new System.Windows.Forms.Label();
            this.screenCaptureShortcutBox = new System.Windows.Forms.TextBox();
            this.screenCaptureShortcutLabel = new System.Windows.Forms.Label();
            this.urlBox = new System.Windows.Forms.TextBox();
            this.urlLabel = new System.Windows.Forms.Label();
            this.formatComboBox = new System.Windows.Forms.ComboBox();
            this.formatLabel = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.uploadTab.SuspendLayout();
            this.generalTab.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(199, 318);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButtonClick);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(118, 318);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButtonClick);
            // 
            // uploadTab
            // 
            this.uploadTab.Controls.Add(this.pathLabel);
            this.uploadTab.Controls.Add(this.pathBox);
            this.uploadTab.Controls.Add(this.portLabel);
            this.uploadTab.Controls.Add(this.portBox);
            this.uploadTab.Controls.Add(this.passwordBox);
            this.uploadTab.Controls.Add(this.usernameBox);
            this.uploadTab.Controls.Add(this.hostBox);
            this.uploadTab.Controls.Add(this.passwordLabel);
            this.uploadTab.Controls.Add(this.usernameLabel);
            this.uploadTab.Controls.Add(this.hostLabel);
            this.uploadTab.Controls.Add(this.protocolComboBox);
            this.uploadTab.Controls.Add(this.protocolLabel);
            this.uploadTab.Location = new System.Drawing.Point(4, 22);
            this.uploadTab.Name = "uploadTab";
            this.uploadTab.Padding = new System.Windows.Forms.Padding(3);
            this.uploadTab.Size = new System.Drawing.Size(278, 289);
            this.uploadTab.TabIndex = 2;
            this.uploadTab.Text = "Upload Options";
            this.uploadTab.UseVisualStyleBackColor = true;
            // 
            // pathLabel
            // 
            this.pathLabel.AutoSize = true;
            this.pathLabel.Location = new System.Drawing.Point(6, 150);
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Size = new System.Drawing.Size(69, 13);
            this.pathLabel.TabIndex = 17;
            this.pathLabel.Text = "Upload Path:";
            // 
            // pathBox
            // 
            this.pathBox.Location = new System.Drawing.Point(148, 147);
            this.pathBox.Name = "pathBox";
            this.pathBox.Size = new System.Drawing.Size(121, 20);
            this.pathBox.TabIndex = 16;
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = true;
            this.portLabel.Location = new System.Drawing.Point(7, 124);
            this.portLabel.Name = "portLabel";
            this.portLabel.Size = new System.Drawing.Size(29, 13);
            this.portLabel.TabIndex = 15;
            this.portLabel.Text = "Port:";
            // 
            // portBox
            // 
            this.portBox.Location = new System.Drawing.Point(148, 121);
            this.portBox.Name = "portBox";
            this.portBox.Size = new System.Drawing.Size(121, 20);
            this.portBox.TabIndex = 14;
            // 
            // passwordBox
            // 
            this.passwordBox.Location = new System.Drawing.Point(148, 95);
            this.passwordBox.Name = "passwordBox";
            this.passwordBox.PasswordChar = '●';
            this.passwordBox.Size = new System.Drawing.Size(121, 20);
            this.passwordBox.TabIndex = 13;
            // 
            // usernameBox
            // 
            this.usernameBox.Location = new System.Drawing.Point(148, 69);
            this.usernameBox.Name = "usernameBox";
            this.usernameBox.Size = new System.Drawing.Size(121, 20);
            this.usernameBox.TabIndex = 12;
            // 
            // hostBox
            // 
            this.hostBox.Location = new System.Drawing.Point(148, 43);
            this.hostBox.Name = "hostBox";
            this.hostBox.Size = new System.Drawing.Size(121, 20);
            this.hostBox.TabIndex = 11;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(7, 98);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(56, 13);
            this.passwordLabel.TabIndex = 10;
            this.passwordLabel.Text = "Password:";
            // 
            // usernameLabel
            // 
            this.usernameLabel.AutoSize = true;
            this.usernameLabel.Location = new System.Drawing.Point(6, 72);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(58, 13);
            this.usernameLabel.TabIndex = 9;
            this.usernameLabel.Text = "Username:";
            // 
            // hostLabel
            // 
            this.hostLabel.AutoSize = true;
            this.hostLabel.Location = new System.Drawing.Point(7, 46);
            this.hostLabel.Name = "hostLabel";
            this.hostLabel.Size = new System.Drawing.Size(32, 13);
            this.hostLabel.TabIndex = 8;
            this.hostLabel.Text = "Host:";
            // 
            // protocolComboBox
            // 
            this.protocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.protocolComboBox.FormattingEnabled = true;
            this.protocolComboBox.Items.AddRange(new object[] {
            "SFTP (Recommended)",
            "FTP"});
            this.protocolComboBox.Location = new System.Drawing.Point(148, 16);
            this.protocolComboBox.Name = "protocolComboBox";
            this.protocolComboBox.Size = new System.Drawing.Size(121, 21);
            this.protocolComboBox.TabIndex = 7;
            // 
            // protocolLabel
            // 
            this.protocolLabel.AutoSize = true;
            this.protocolLabel.Location = new System.Drawing.Point(6, 19);
            this.protocolLabel.Name = "protocolLabel";
            this.protocolLabel.Size = new System.Drawing.Size(49, 13);
            this.protocolLabel.TabIndex = 6;
            this.protocolLabel.Text = "Protocol:";
            // 
            // generalTab
            // 
            this.generalTab.Controls.Add(this.saveToFileButton);
            this.generalTab.Controls.Add(this.saveToFileTextBox);
            this.generalTab.Controls.Add(this.saveToFileBox);
            this.generalTab.Controls.Add(this.startupBox);
            this.generalTab.Controls.Add(this.windowCaptureShortcutBox);
            this.generalTab.Controls.Add(this.regionCaptureShortcutBox);
            this.generalTab.Controls.Add(this.windowCaptureShortcutLabel);
            this.generalTab.Controls.Add(this.regionCaptureShortcutLabel);
            this.generalTab.Controls.Add(this.screenCaptureShortcutBox);
            this.generalTab.Controls.Add(this.screenCaptureShortcutLabel);
            this.generalTab.Controls.Add(this.urlBox);
            this.generalTab.Controls.Add(this.urlLabel);
            this.generalTab.Controls.Add(this.formatComboBox);
            this.generalTab.Controls.Add(this.formatLabel);
            this.generalTab.Location = new System.Drawing.Point(4, 22);
            this.generalTab.Name = "generalTab";
            this.generalTab.Padding = new System.Windows.Forms.Padding(3);
            this.generalTab.Size = new System.Drawing.Size(278, 289);
            this.generalTab.TabIndex = 1;
            this.generalTab.Text = "General";
            this.generalTab.UseVisualStyleBackColor = true;
            // 
            // saveToFileButton
            // 
            this.saveToFileButton.Location = new System.Drawing.Point(177, 171);
            this.saveToFileButton.Name = "saveToFileButton";
            this.saveToFileButton.Size = new System.Drawing.Size(92, 23);
            this.saveToFileButton.TabIndex = 17;
            this.saveToFileButton.Text = "Choose Path";
            this.saveToFileButton.UseVisualStyleBackColor = true;
            this.saveToFileButton.Click += new System.EventHandler(this.SaveToFileButtonClick);
            // 
            // saveToFileTextBox
            // 
            this.saveToFileTextBox.Location = new System.Drawing.Point(6, 173);
            this.saveToFileTextBox.Name = "saveToFileTextBox";
            this.saveToFileTextBox.Size = new System.Drawing.Size(165, 20);
            this.saveToFileTextBox.TabIndex = 16;
            // 
            // saveToFileBox
            // 
            this.saveToFileBox.AutoSize = true;
            this.saveToFileBox.Location = new System.Drawing.Point(6, 151);
            this.saveToFileBox.Name = "saveToFileBox";
            this.saveToFileBox.Size = new System.Drawing.Size(177, 17);
            this.saveToFileBox.TabIndex = 15;
            this.saveToFileBox.Text = "Save all screenshots to local file";
            this.saveToFileBox.UseVisualStyleBackColor = true;
            this.saveToFileBox.CheckedChanged += new System.EventHandler(this.SaveToFileBoxCheckChanged);
            // 
            // startupBox
            // 
            this.startupBox.AutoSize = true;
            this.startupBox.Location = new System.Drawing.Point(3, 208);
            this.startupBox.Name = "startupBox";
            this.startupBox.Size = new System.Drawing.Size(145, 17);
            this.startupBox.TabIndex = 14;
            this.startupBox.Text = "Start QuikSnap at startup";
            this.startupBox.UseVisualStyleBackColor = true;
            // 
            // windowCaptureShortcutBox
            // 
            this.windowCaptureShortcutBox.Location = new System.Drawing.Point(148, 95);
            this.windowCaptureShortcutBox.Name = "windowCaptureShortcutBox";
            this.windowCaptureShortcutBox.ReadOnly = true;
            this.windowCaptureShortcutBox.Size = new System.Drawing.Size(121, 20);
            this.windowCaptureShortcutBox.TabIndex = 11;
            this.windowCaptureShortcutBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WindowCaptureShortcutBoxKeyDown);
            this.windowCaptureShortcutBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.WindowCaptureShortcutBoxKeyUp);
            // 
            // regionCaptureShortcutBox
            // 
            this.regionCaptureShortcutBox.Location = new System.Drawing.Point(148, 121);
            this.regionCaptureShortcutBox.Name = "regionCaptureShortcutBox";
            this.regionCaptureShortcutBox.ReadOnly = true;
            this.regionCaptureShortcutBox.Size = new System.Drawing.Size(121, 20);
            this.regionCaptureShortcutBox.TabIndex = 12;
            this.regionCaptureShortcutBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RegionCaptureShortcutBoxKeyDown);
            this.regionCaptureShortcutBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.RegionCaptureShortcutBoxKeyUp);
            // 
            // windowCaptureShortcutLabel
            // 
            this.windowCaptureShortcutLabel.AutoSize = true;
            this.windowCaptureShortcutLabel.Location = new System.Drawing.Point(3, 98);
            this.windowCaptureShortcutLabel.Name = "windowCaptureShortcutLabel";
            this.windowCaptureShortcutLabel.Size = new System.Drawing.Size(132, 13);
            this.windowCaptureShortcutLabel.TabIndex = 10;
            this.windowCaptureShortcutLabel.Text = "Window Capture Shortcut:";
            // 
            // regionCaptureShortcutLabel
            // 
            this.regionCaptureShortcutLabel.AutoSize = true;
            this.regionCaptureShortcutLabel.Location = new System.Drawing.Point(3, 124);
            this.regionCaptureShortcutLabel.Name = "regionCaptureShortcutLabel";
            this.regionCaptureShortcutLabel.Size = new System.Drawing.Size(127, 13);
            this.regionCaptureShortcutLabel.TabIndex = 9;
            this.regionCaptureShortcutLabel.Text = "Region Capture Shortcut:";
            // 
            // screenCaptureShortcutBox
            // 
            this.screenCaptureShortcutBox.Location = new System.Drawing.Point(148, 69);
            this.screenCaptureShortcutBox.Name = "screenCaptureShortcutBox";
            this.screenCaptureShortcutBox.ReadOnly = true;
            this.screenCaptureShortcutBox.Size = new System.Drawing.Size(121, 20);
            this.screenCaptureShortcutBox.TabIndex = 8;
            this.screenCaptureShortcutBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScreenCaptureShortcutBoxKeyDown);
            this.screenCaptureShortcutBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ScreenCaptureShortcutBoxKeyUp);
            // 
            // screenCaptureShortcutLabel
            // 
            this.screenCaptureShortcutLabel.AutoSize = true;
            this.screenCaptureShortcutLabel.Location = new System.Drawing.Point(3, 72);
            this.screenCaptureShortcutLabel.Name = "screenCaptureShortcutLabel";
            this.screenCaptureShortcutLabel.Size = new System.Drawing.Size(127, 13);
            this.screenCaptureShortcutLabel.TabIndex = 7;
            this.screenCaptureShortcutLabel.Text = "Screen Capture Shortcut:";
            // 
            // urlBox
            // 
            this.urlBox.Location = new System.Drawing.Point(148, 43);
            this.urlBox.Name = "urlBox";
            this.urlBox.Size = new System.Drawing.Size(121, 20);
            this.urlBox.TabIndex = 6;
            // 
            // urlLabel
            // 
            this.urlLabel.AutoSize = true;
            this.urlLabel.Location = new System.Drawing.Point(3, 46);
            this.urlLabel.Name = "urlLabel";
            this.urlLabel.Size = new System.Drawing.Size(123, 13);
            this.urlLabel.TabIndex = 5;
            this.urlLabel.Text = "URL With Trailing Slash:";
            // 
            // formatComboBox
            // 
            this.formatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.formatComboBox.FormattingEnabled = true;
            this.formatComboBox.Items.AddRange(new object[] {
            "PNG",
            "GIF",
            "JPG"});
            this.formatComboBox.Location = new System.Drawing.Point(148, 16);
            this.formatComboBox.Name = "formatComboBox";
            this.formatComboBox.Size = new System.Drawing.Size(121, 21);
            this.formatComboBox.TabIndex = 4;
            // 
            // formatLabel
            // 
            this.formatLabel.AutoSize = true;
            this.formatLabel.Location = new System.Drawing.Point(3, 19);
            this.formatLabel.Name = "formatLabel";
            this.formatLabel.Size = new System.Drawing.Size(42, 13);
            this.formatLabel.TabIndex = 3;
            this.formatLabel.Text = "Format:";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.generalTab);
            this.tabControl.Controls.Add(this.uploadTab);
            this.tabControl.Location = new System.Drawing.Point(1, 1);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(286, 315);
            this.tabControl.TabIndex = 0;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(286, 346);
            this.ControlBox = false;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.tabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SettingsForm";
            this.Text = "Settings";
            this.uploadTab.ResumeLayout(false);
            this.uploadTab.PerformLayout();
            this.generalTab.ResumeLayout(false);
            this.generalTab.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
