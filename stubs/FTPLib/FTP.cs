// Stands in for the outside library FTPLib (class FTP): a block-wise FTP upload, handed on to
// System.Net.FtpWebRequest.
using System;
using System.IO;
using System.Net;

namespace FTPLib
{
    public class FTP
    {
        private const int BlockSize = 4096;

        private readonly string host;
        private readonly NetworkCredential credential;
        private string dir = "";
        private FileStream localStream;
        private FtpWebRequest request;
        private Stream remoteStream;
        private readonly byte[] buffer = new byte[BlockSize];

        public bool PassiveMode { get; set; } = true;

        // Bytes sent so far by the open upload.
        public long BytesTotal { get; private set; }

        // Size of the local file being uploaded.
        public long FileSize { get; private set; }

        public FTP(string host, string user, string pass)
        {
            this.host = host;
            credential = new NetworkCredential(user, pass);
        }

        // FtpWebRequest keeps no session, so the directory becomes part of each request's path.
        public void ChangeDir(string path)
        {
            dir = dir + Uri.EscapeDataString(path) + "/";
        }

        public void OpenUpload(string localFile, string remoteFile)
        {
            localStream = new FileStream(localFile, FileMode.Open, FileAccess.Read);
            FileSize = localStream.Length;
            BytesTotal = 0;
            request = (FtpWebRequest)WebRequest.Create("ftp://" + host + "/" + dir + Uri.EscapeDataString(remoteFile));
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Credentials = credential;
            request.UsePassive = PassiveMode;
            request.UseBinary = true;
            request.ContentLength = FileSize;
            remoteStream = request.GetRequestStream();
        }

        // Sends the next block and returns its size; returns 0 once the whole file is sent and the
        // upload has been closed.
        public long DoUpload()
        {
            int n = localStream.Read(buffer, 0, buffer.Length);
            if (n > 0)
            {
                remoteStream.Write(buffer, 0, n);
                BytesTotal += n;
                return n;
            }
            localStream.Close();
            remoteStream.Close();
            using (request.GetResponse()) { }
            return 0;
        }
    }
}
