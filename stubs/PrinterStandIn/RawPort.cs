// Stand-in for the printer's raw SBPL port (TCP 9100, ObviBexer's default port): what
// CommonUtilities.sendSBPL / GenericSendSBPL / getFirmwareVersion / getENQStatus and the download
// commands send; connections are served one at a time, in order. The byte stream is cut into
// requests by their leading control code:
//   ESC A ... ESC Z      an SBPL job: stored in jobs/, its commands applied (Sbpl.RunJob)
//   ENQ [SOH xx | STX .. ETX | ENQ]   status (Status3/4/5 forms) or version (ENQ SOH "SB"/"SY")
//   SOH xx               reads: "PG" configuration, "H1" "H2" "H3" "H6" "LA" CT interfaces,
//                        "EB" free memory, "FG" memory entry count, "HC" head and counters
//   DC2 "PC" / "PB" / "PA,n,..." / "DF,.."   CL4NX information, interface sections, settings, files
//   EOT '1' / '7'        start of a firmware file in download mode (answered STX digit ETX);
//                        the file that follows is taken as ended after a second without data
//                        and answered with ACK
//   STX .. ETX           memory and format-download requests (Sbpl.Framed)
// Replies are built by Sbpl (Sbpl.cs) from the printer's state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PrinterStandIn
{
    class RawPort : IService
    {
        const byte SOH = 1, STX = 2, ETX = 3, EOT = 4, ENQ = 5, DC2 = 0x12, ESC = 0x1B;
        const int QUIET_MS = 500;
        const int FILE_END_MS = 1000;
        const int IDLE_MS = 10000;

        readonly Printer printer;
        readonly int port;
        readonly Sbpl sbpl;
        TcpListener listener;

        // Firmware file being received in download mode (any connection may carry it).
        readonly object fileLock = new object();
        MemoryStream fileData;
        DateTime fileLast;

        public RawPort(Printer printer, int port)
        {
            this.printer = printer;
            this.port = port;
            sbpl = new Sbpl(printer);
        }

        public void Start()
        {
            listener = new TcpListener(printer.Address, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "raw " + printer.Address }.Start();
        }

        public void Stop()
        {
            if (listener != null) listener.Stop();
        }

        // One connection at a time, in the order they came, like the printer's single raw port: a
        // setting written on one connection is in place before the next connection reads it. A
        // connection that sends nothing for IDLE_MS is closed.
        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient c = listener.AcceptTcpClient();
                    Session(c);
                }
            }
            catch (Exception) { }
        }

        void Session(TcpClient client)
        {
            using (client)
            {
                Socket s = client.Client;
                List<byte> buf = new List<byte>();
                byte[] chunk = new byte[65536];
                DateTime last = DateTime.Now;
                bool closed = false;
                try
                {
                    while (!closed)
                    {
                        if (s.Poll(100 * 1000, SelectMode.SelectRead))
                        {
                            int n = s.Receive(chunk);
                            if (n <= 0) closed = true;
                            else
                            {
                                last = DateTime.Now;
                                byte[] map = printer.Get("download") == "2" ? null : sbpl.Substitutes();
                                for (int i = 0; i < n; i++) buf.Add(map == null ? chunk[i] : map[chunk[i]]);
                            }
                        }
                        bool quiet = closed || (DateTime.Now - last).TotalMilliseconds > QUIET_MS;
                        if (buf.Count == 0 && (DateTime.Now - last).TotalMilliseconds > IDLE_MS) closed = true;
                        if (buf.Count > 0) Process(buf, quiet, s);
                        EndFileIfQuiet(s, closed);
                    }
                }
                catch (Exception e)
                {
                    if (!(e is SocketException || e is IOException || e is ObjectDisposedException))
                        printer.Log("raw port: " + e);
                }
            }
        }

        void Send(Socket s, byte[] reply)
        {
            if (reply == null || reply.Length == 0) return;
            try { s.Send(reply); }
            catch (Exception) { }
        }

        // Cuts complete requests off the front of buf and answers them. quiet: no more data is
        // coming for now, so a request that looks unfinished is taken as it is.
        void Process(List<byte> buf, bool quiet, Socket s)
        {
            while (buf.Count > 0)
            {
                if (TakeFile(buf)) return;
                int used;
                used = Request(buf, quiet, s);
                if (used == 0) return;
                buf.RemoveRange(0, used);
            }
        }

        // In download mode, once the start command was answered, the bytes are the firmware file.
        bool TakeFile(List<byte> buf)
        {
            lock (fileLock)
            {
                if (printer.Get("download") != "2") return false;
                if (fileData == null) fileData = new MemoryStream();
                fileData.Write(buf.ToArray(), 0, buf.Count);
                fileLast = DateTime.Now;
                buf.Clear();
                return true;
            }
        }

        void EndFileIfQuiet(Socket s, bool closed)
        {
            byte[] data = null;
            lock (fileLock)
            {
                if (fileData != null && fileData.Length > 0 && (closed || (DateTime.Now - fileLast).TotalMilliseconds > FILE_END_MS))
                {
                    data = fileData.ToArray();
                    fileData = null;
                }
            }
            if (data == null) return;
            sbpl.FirmwareFileReceived(data);
            Send(s, new byte[] { 0x06 });
        }

        int Request(List<byte> b, bool quiet, Socket s)
        {
            if (sbpl.ExpectsBody(b))
            {
                // The body of an ESC FD header (STX, its length from the header, ETX); a big one
                // comes in pieces, each on a connection of its own.
                byte[] done;
                int used = sbpl.TakeBody(b, out done);
                Send(s, done);
                return used;
            }
            byte c = b[0];
            switch (c)
            {
                case ENQ:
                    {
                        if (b.Count < 2) return quiet ? Reply(s, 1, sbpl.Status(false)) : 0;
                        if (b[1] == SOH)
                        {
                            if (b.Count < 4) return quiet ? b.Count : 0;
                            string cmd = Text(b, 2, 2);
                            return Reply(s, 4, sbpl.Version(cmd));
                        }
                        if (b[1] == STX)
                        {
                            int etx = b.IndexOf(ETX, 2);
                            if (etx < 0) return quiet ? Reply(s, b.Count, sbpl.Status(true)) : 0;
                            return Reply(s, etx + 1, sbpl.Status(true));
                        }
                        if (b[1] == ENQ) return Reply(s, 2, sbpl.Status(true));
                        return Reply(s, 1, sbpl.Status(false));
                    }
                case SOH:
                    {
                        if (b.Count < 3) return quiet ? b.Count : 0;
                        Send(s, sbpl.Read(Text(b, 1, 2)));
                        return 3;
                    }
                case DC2:
                    return Dc2(b, quiet, s);
                case EOT:
                    {
                        if (b.Count < 2) return quiet ? 1 : 0;
                        Send(s, sbpl.StartFile((char)b[1]));
                        return 2;
                    }
                case ESC:
                    {
                        if (b.Count < 2) return quiet ? 1 : 0;
                        if (b[1] != 'A') return 1;
                        int end = JobEnd(b, quiet);
                        if (end == 0) return 0;
                        byte[] job = b.GetRange(0, end).ToArray();
                        Send(s, sbpl.RunJob(job));
                        return end;
                    }
                case STX:
                    {
                        if (b.Count > 1 && b[1] == ESC) return 1;   // STX ESC A ... ESC Z ETX: the job follows
                        int etx = b.IndexOf(ETX, 1);
                        if (etx < 0) return quiet ? b.Count : 0;
                        Send(s, sbpl.Framed(b.GetRange(1, etx - 1).ToArray()));
                        return etx + 1;
                    }
                default:
                    return 1;   // CR, LF, NUL, CAN between requests
            }
        }


        int Reply(Socket s, int used, byte[] reply)
        {
            if (reply != null && reply.Length > 1 && printer.Model.Layout == VersionLayout.Mb)
            {
                // The MB printers answer status and version in two parts (getENQStatus and
                // getObviBexerByLAN read a second packet): a lone STX, then the rest.
                Send(s, new byte[] { reply[0] });
                Thread.Sleep(30);
                byte[] rest = new byte[reply.Length - 1];
                Array.Copy(reply, 1, rest, 0, rest.Length);
                Send(s, rest);
            }
            else Send(s, reply);
            return used;
        }

        // DC2 requests of the CL4NX.
        int Dc2(List<byte> b, bool quiet, Socket s)
        {
            if (b.Count < 3) return quiet ? b.Count : 0;
            string cmd = Text(b, 1, 2);
            if (cmd == "PC" || cmd == "PB")
            {
                Send(s, cmd == "PC" ? sbpl.NxInfo() : sbpl.NxInterfaces());
                return 3;
            }
            if (cmd == "PA")
            {
                // DC2 "PA,<n>," and n bytes (CommonUtilities.BuildCommands).
                int comma = b.IndexOf((byte)',', 4);
                if (comma < 0) return quiet ? b.Count : 0;
                int n;
                if (!int.TryParse(Text(b, 4, comma - 4), out n)) return comma + 1;
                int end = comma + 1 + n;
                if (b.Count < end)
                {
                    if (!quiet) return 0;
                    end = b.Count;
                }
                sbpl.NxSettings(Text(b, comma + 1, end - comma - 1));
                return end;
            }
            if (cmd == "DF" || cmd == "DH" || cmd == "DE")
            {
                // DC2 "DF,<mode>,<kind>"; DC2 "DH,<mode>,<kind>,<all>[,<length>,<name>]";
                // DC2 "DE,<mode>,<kind>,<name>,<size>," and the data.
                List<string> f = new List<string>();
                int pos = 4;
                int fields = cmd == "DF" ? 2 : (cmd == "DH" ? 3 : 4);
                while (f.Count < fields)
                {
                    int comma = b.IndexOf((byte)',', pos);
                    if (f.Count == fields - 1 && cmd != "DE")
                    {
                        // The last field is one digit.
                        if (b.Count <= pos) return quiet ? b.Count : 0;
                        f.Add(Text(b, pos, 1));
                        pos += 1;
                        break;
                    }
                    if (comma < 0) return quiet ? b.Count : 0;
                    f.Add(Text(b, pos, comma - pos));
                    pos = comma + 1;
                }
                if (cmd == "DF")
                {
                    Send(s, sbpl.NxFiles(f[1]));
                    return pos;
                }
                if (cmd == "DH")
                {
                    string name = null;
                    if (f[2] == "0")
                    {
                        int comma = b.IndexOf((byte)',', pos + 1);
                        int len;
                        if (comma < 0 || !int.TryParse(Text(b, pos + 1, comma - pos - 1), out len)) return quiet ? b.Count : 0;
                        if (b.Count < comma + 1 + len) return quiet ? b.Count : 0;
                        name = Text(b, comma + 1, len);
                        pos = comma + 1 + len;
                    }
                    Send(s, sbpl.NxDelete(f[1], name));
                    return pos;
                }
                int size;
                if (!int.TryParse(f[3], out size)) return pos;
                if (b.Count < pos + size) return quiet ? b.Count : 0;
                Send(s, sbpl.NxStore(f[1], f[2], b.GetRange(pos, size).ToArray()));
                return pos + size;
            }
            return 3;
        }

        // End of the ESC A job at the front of b (one past its ESC Z), or 0 when it is not complete.
        // An ESC Z ends the job when nothing follows it yet, or when what follows starts a request.
        static int JobEnd(List<byte> b, bool quiet)
        {
            for (int i = 2; i + 1 < b.Count; i++)
            {
                if (b[i] != ESC || b[i + 1] != 'Z') continue;
                int next = i + 2;
                if (next == b.Count) return next;
                byte f = b[next];
                if (f == ENQ || f == SOH || f == STX || f == ETX || f == EOT || f == DC2 || f == '\r' || f == '\n' || f == 0
                    || (f == ESC && next + 1 < b.Count && b[next + 1] == 'A'))
                    return next;
            }
            return quiet ? b.Count : 0;
        }

        static string Text(List<byte> b, int start, int count)
        {
            char[] c = new char[Math.Max(0, Math.Min(count, b.Count - start))];
            for (int i = 0; i < c.Length; i++) c[i] = (char)b[start + i];
            return new string(c);
        }
    }
}
