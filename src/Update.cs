/*
 * Shows an update prompt that displays a fetched version string and change list, then on Yes
 * downloads an installer into a new random folder under the temp path. The download is
 * asynchronous: WebClient raises progress and completion events that drive the progress bar and,
 * on success, start the installer and end the current process. The installer path is kept in a
 * field because the completion handler, not the click handler, launches it.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace QuikSnap
{
    public partial class Update : Form
    {
        string infoUrl = "https://updates.example/releases/personal/info.txt";
        string downloadUrl = "https://updates.example/releases/personal/setup.exe";
        string versionUrl = "https://updates.example/releases/personal/version.txt";

        String installerLocation;
        
        public Update()
        {
            InitializeComponent();
            // Both fetches are synchronous, so the constructor blocks until they finish and throws
            // if either request fails.
            string versionInfo = new WebClient().DownloadString(versionUrl);
            string info = new WebClient().DownloadString(infoUrl);
          
            
            infoBox.Text = versionInfo + Environment.NewLine;
            infoBox.Text += info;
            
            
        }

     

        private void NoButtonClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void YesButtonClick(object sender, EventArgs e)
        {
            // These are disabled so a second click cannot start another download; only the failure
            // path in DownloadFileCompleted turns them back on.
            yesButton.Enabled = false;
            noButton.Enabled = false;
            String temppath = System.IO.Path.GetTempPath();
            string updateFolder = System.IO.Path.Combine(temppath, System.IO.Path.GetRandomFileName());
            Directory.CreateDirectory(updateFolder);
            string installerName = "QuikSnapUpdate.exe";
            installerLocation = System.IO.Path.Combine(updateFolder, installerName);
            WebClient client = new WebClient();
            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressChanged);
            client.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadFileCompleted);

            client.Headers.Add("User-Agent", "Mozilla/4.0 (compatible; MSIE 8.0)");
            client.DownloadFileAsync(new Uri(downloadUrl), installerLocation);
        }

        void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            double bytesIn = e.BytesReceived;
            double totalBytes = e.TotalBytesToReceive;
            // TotalBytesToReceive is -1 when the size is unknown, so the bar is left unchanged;
            // with 512 of 2048 bytes received it is set to 25.
            if (totalBytes <= 0)
                return;
            double percentage = (bytesIn / totalBytes) * 100;
            downloadProgressBar.Value = (int)percentage;
        }
        void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null || e.Cancelled)
            {
                MessageBox.Show("The update could not be downloaded.");
                yesButton.Enabled = true;
                noButton.Enabled = true;
                return;
            }
            MessageBox.Show("The updater has finished downloading.  QuikSnap will now exit.  Please follow the instructions on the installer.");
            Process.Start(installerLocation);
            Process.GetCurrentProcess().Kill();
        }

        
        
        
    }
}
