using System;
using System.IO;
using System.Threading;

using FTPLib;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

namespace obviBex.dialog.FirmwareDownload
{
    /// <summary>
    /// The reply overloads the COM, LPT and USB helpers share: each reads its reply with
    /// GetReply(timeout, force), and GetReplyNClose closes the port afterwards.
    /// </summary>
    abstract class SendFileHelperPort : SendFileHelperBase
    {
        protected SendFileHelperPort(ObviBexer Printer) : base(Printer)
        {
        }

        public override string[] GetReply(int timeout_ms)
        {
            return GetReply(timeout_ms, false);
        }

        public override string[] GetReplyNClose(bool hasReply, int timeout_ms)
        {
            return GetReplyNClose(hasReply, timeout_ms, false);
        }

        public override string[] GetReplyNClose(bool hasReply, int timeout_ms, bool ForceExitFlag)
        {
            string[] reply = null;
            try
            {
                if (hasReply)
                    reply = GetReply(timeout_ms, ForceExitFlag);
            }
            finally
            {
                this.Close();
            }
            return reply;
        }
    }

    /// <summary>
    /// Sends a file to a printer on its serial port (the port settings of the printer), in
    /// chunks, and reads the printer's reply on the same open port.
    /// </summary>
    class SendFileHelper_COM : SendFileHelperPort
    {
        private SerialComm comm;

        public SendFileHelper_COM(ObviBexer Printer) : base(Printer)
        {
        }

        public override void OpenFileNConnection(string filename)
        {
            try
            {
                comm = new SerialComm();
                comm.init(printer.SerialCommSetting);
                this.OpenDataFile(filename);
            }
            catch (Exception)
            {
                this.Close();
                throw;
            }
        }

        public override long RunSendFile()
        {
            byte[] chunk = this.ReadChunkForSending();
            if (chunk == null)
                return 0;
            try
            {
                comm.write(chunk);
            }
            catch (Exception)
            {
                this.Close();
                throw;
            }
            return chunk.Length;
        }

        public override bool SendSmallData(byte[] data)
        {
            try
            {
                comm.write(data);
                return true;
            }
            catch (Exception)
            {
                this.Close();
                throw;
            }
        }

        /// <summary>
        /// Polls the port every 50 ms until bytes arrive (one hex string per byte) or the timeout
        /// passes; null when nothing came. The port is read directly, since DataReceived is not
        /// raised everywhere.
        /// </summary>
        public override string[] GetReply(int timeout_ms, bool ForceExitFlag)
        {
            if (timeout_ms <= 0) timeout_ms = 1000 * 60 * 30; // 30min

            Thread.Sleep(100);
            DateTime startTime = DateTime.Now;
            while (comm.DataBuffer == null)
            {
                if ((DateTime.Now - startTime).TotalMilliseconds > timeout_ms || ForceExitFlag)
                    break;
                comm.read(0);
                if (comm.DataBuffer == null)
                    Thread.Sleep(50);
            }
            return comm.DataBuffer;
        }

        public override void Close()
        {
            this.CloseDataFile();
            if (comm != null)
            {
                comm.close();
                comm = null;
            }
        }
    }

    /// <summary>
    /// The LPT and USB helpers: the file goes out one chunk per write, and the reply is read by a
    /// write of nothing with a reply asked for.
    /// </summary>
    abstract class SendFileHelperDevice : SendFileHelperPort
    {
        protected SendFileHelperDevice(ObviBexer Printer) : base(Printer)
        {
        }

        /// <summary>Writes data to the printer's port; with hasReply, returns its reply.</summary>
        protected abstract string[] Write(byte[] data, bool hasReply, int timeout_ms);

        public override void OpenFileNConnection(string filename)
        {
            this.OpenDataFile(filename);
        }

        public override long RunSendFile()
        {
            byte[] chunk = this.ReadChunkForSending();
            if (chunk == null)
                return 0;
            SendSmallData(chunk);
            return chunk.Length;
        }

        public override string[] GetReply(int timeout_ms, bool ForceExitFlag)
        {
            if (ForceExitFlag)
                return null;
            if (timeout_ms <= 0) timeout_ms = 1000 * 60 * 30; // 30min
            // The port was written just before, so a failure here means no reply came: null,
            // as SendFileHelper_LAN gives.
            try
            {
                return Write(new byte[0], true, timeout_ms);
            }
            catch (IOException)
            {
                return null;
            }
        }

        public override void Close()
        {
            this.CloseDataFile();
        }
    }

    /// <summary>
    /// Sends a file to a printer on a parallel port through LPTAccess.
    /// </summary>
    class SendFileHelper_LPT : SendFileHelperDevice
    {
        public SendFileHelper_LPT(ObviBexer Printer) : base(Printer)
        {
        }

        protected override string[] Write(byte[] data, bool hasReply, int timeout_ms)
        {
            return LPTAccess.WriteLPT(printer.Port, data, hasReply, timeout_ms);
        }

        public override bool SendSmallData(byte[] data)
        {
            try
            {
                LPTAccess.WriteLPT(printer.Port, data, false);
                return true;
            }
            catch (Exception ex)
            {
                this.Close();
                throw new Exception(LanguageStrings.SendFileHelper_FailToAccessLPT + " " + ex.Message);
            }
        }
    }

    /// <summary>
    /// Sends a file to a printer on a USB port through USBHelper, chunk by chunk or (RunSendFileOnce)
    /// all at once.
    /// </summary>
    class SendFileHelper_USB : SendFileHelperDevice
    {
        public SendFileHelper_USB(ObviBexer Printer) : base(Printer)
        {
        }

        protected override string[] Write(byte[] data, bool hasReply, int timeout_ms)
        {
            return USBHelper.SendUSBCmd(printer.Port, data, hasReply, timeout_ms);
        }

        /// <summary>
        /// Sends the rest of the file in one USB write, unless exitFlag is set. Returns the bytes
        /// sent.
        /// </summary>
        public long RunSendFileOnce(bool exitFlag)
        {
            if (exitFlag || ReadFileStream == null)
                return 0;

            byte[] data = new byte[file_size - bytes_total];
            int read = 0;
            while (read < data.Length)
            {
                int n = ReadFileStream.Read(data, read, data.Length - read);
                if (n <= 0)
                    break;
                read += n;
            }
            this.CloseDataFile();
            if (read < data.Length)
                Array.Resize(ref data, read);

            SendSmallData(data);
            bytes_total += read;
            return read;
        }

        public override bool SendSmallData(byte[] data)
        {
            try
            {
                USBHelper.SendUSBCmd(printer.Port, data, false);
                return true;
            }
            catch (Exception)
            {
                this.Close();
                throw;
            }
        }
    }

    /// <summary>
    /// Uploads a file to a LAN printer by FTP (user "root", no password, active mode, into
    /// dest/d1prn under the file's own name), as ThreadedFTPDownloader does. FTP gives no reply
    /// channel besides the transfer itself, so GetReply returns null.
    /// </summary>
    class SendFileHelper_LANFTP : SendFileHelperBase
    {
        private FTP ftp;

        public SendFileHelper_LANFTP(ObviBexer Printer) : base(Printer)
        {
        }

        public override void OpenFileNConnection(string filename)
        {
            bytes_total = 0;
            file_size = 0;
            ftp = new FTP(printer.IpAddr, "root", "");
            ftp.PassiveMode = false;
            ftp.ChangeDir("dest");
            ftp.ChangeDir("d1prn");
            ftp.OpenUpload(filename, Path.GetFileName(filename.Replace('\\', Path.DirectorySeparatorChar)));
            file_size = ftp.FileSize;
        }

        /// <summary>
        /// Uploads the next block; 0 once the whole file is sent and the upload is closed.
        /// </summary>
        public override long RunSendFile()
        {
            long sent = ftp.DoUpload();
            bytes_total = ftp.BytesTotal;
            return sent;
        }

        public override bool SendSmallData(byte[] data)
        {
            return false;
        }

        public override string[] GetReply(int timeout_ms)
        {
            return null;
        }

        public override string[] GetReplyNClose(bool hasReply, int timeout_ms)
        {
            this.Close();
            return null;
        }

        public override string[] GetReplyNClose(bool hasReply, int timeout_ms, bool ForceExitFlag)
        {
            this.Close();
            return null;
        }

        public override string[] GetReply(int timeout_ms, bool ForceExitFlag)
        {
            return null;
        }

        public override void Close()
        {
            ftp = null;
        }
    }
}
