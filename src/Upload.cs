/*
 * Sends one local file to a remote server using the protocol named in the loaded settings, either
 * SFTP or FTP; any other protocol value uploads nothing. Both paths build the source and
 * destination by joining the local directory or configured remote path to the file name with a
 * forward slash.
 */
using System;
using System.Net;
using System.IO;
using Tamir.SharpSsh;

namespace QuikSnap
{
    class Upload
    {
        /// <summary>
        /// Settings are read once, when the Upload object is created, so later changes apply only
        /// to a new instance.
        /// </summary>
        Settings Settings = Settings.Load();

        public void upload(String localdir, String filename)
        {
            if (Settings.Protocol.Equals("SFTP (Recommended)"))
            {
                Sftp session = new Sftp(Settings.Host, Settings.Username, Settings.Password); // host username password
                try
                {
                    // The port is stored as text, so a non-numeric value throws here, and the
                    // finally block still closes the session.
                    session.Connect(Int32.Parse(Settings.Port));
                    session.Put(localdir + "/" + filename, Settings.Path + "/" + filename); // source dest
                }
                finally
                {
                    session.Close();
                }
                return;
            }



            if (Settings.Protocol.Equals("FTP") )
            {

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + Settings.Host + "/" + Settings.Path + "/" + filename); //  ftp://hostname/path/filename

                request.UseBinary = true;// same as TYPE I
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.Credentials = new NetworkCredential(Settings.Username, Settings.Password); // username/password
                byte[] data = File.ReadAllBytes(localdir + "/" + filename); // full path
                request.ContentLength = data.Length;

                using (var outputStream = request.GetRequestStream())
                {
                    outputStream.Write(data, 0, data.Length);
                }

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                response.Close();
            }
        }
    }
}
