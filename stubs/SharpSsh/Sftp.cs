// Stand-in for SharpSSH's Tamir.SharpSsh.Sftp, which no registry here serves: only the members
// that Upload calls, handing the work on to SSH.NET's SftpClient.
using System.IO;
using Renci.SshNet;

namespace Tamir.SharpSsh
{
    public class Sftp
    {
        private readonly string host;
        private readonly string user;
        private readonly string password;
        private SftpClient client;

        public Sftp(string host, string user, string password)
        {
            this.host = host;
            this.user = user;
            this.password = password;
        }

        public void Connect(int port)
        {
            client = new SftpClient(host, port, user, password);
            client.Connect();
        }

        public void Put(string localPath, string remotePath)
        {
            using (FileStream stream = File.OpenRead(localPath))
            {
                client.UploadFile(stream, remotePath);
            }
        }

        public void Close()
        {
            // Upload closes the session even when Connect did not get as far as a client.
            if (client != null)
                client.Dispose();
        }
    }
}
