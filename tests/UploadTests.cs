/*
 * Sends a small file over each protocol using the saved settings, then compares the bytes that
 * arrive in the server's folder.
 */
using System.IO;
using Xunit;

namespace QuikSnap.Tests
{
    public class UploadTests
    {
        [Theory]
        [InlineData("SFTP (Recommended)", Support.SftpFolder)]
        [InlineData("FTP", Support.FtpFolder)]
        public void UploadSendsTheFileWithItsBytes(string protocol, string serverFolder)
        {
            // Saving first is what chooses the protocol and server, since upload is given only the
            // folder and the file name.
            Support.UploadSettings(protocol).Save();
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string name = Path.GetRandomFileName();
            byte[] bytes = { 0, 1, 2, 255, 13, 10, 42 };
            File.WriteAllBytes(Path.Combine(folder, name), bytes);

            new Upload().upload(folder, name);

            Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(serverFolder, name)));
        }
    }
}
