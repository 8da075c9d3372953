// Stand-in printer's SBPL replies, in the layouts obviBex's own decoders read:
//   status     StatusRequestDict (status letter at STX+3), GTStatusDict (state and detail digits at
//              STX+13 and STX+14), MBStatusDict (MB letters at STX+3); the 16-byte Status5 reply
//              STX "00" letter remaining(6) "000" state detail ETX serves all three (Status4 adds
//              a 16-character name, Status3 ends after the remaining count)
//   version    ENQ SOH "SB": VersionDict (Os 11, firmware 9, interface 10, font 10, download 10),
//              GTVersionDict (firmware 16, font 8; 61 bytes), MBVersionDict (firmware to ETX);
//              ENQ SOH "SY": STX "(" firmware (12, space-padded) ")" name ETX (getFirmwareData takes
//              12 characters, getFirmwareVersionfromSY the text between the brackets)
//   config     SOH "PG": STX, the PG record, ETX (S84/S84ex/CW4/GY/HR2ConfigDict); written by
//              ESC A ESC P G record ESC Z
//   CT         SOH "H1" (CTIEEEInfo), "H2" (serial, 5 bytes), "H3" / CTLANInfo (LAN mode byte),
//              "H6" (CTBluetoothInfo), "LA" (CTOnboardLAN); written by ESC I1 I2 I3 I4 I6 I7 I8 IA
//              W1 W2 W3 WI WM
//   memory     SOH "EB" (FreeMemoryDict), SOH "FG" and STX "0" ETX (FontMemory records), EOT slot,
//              ESC FD / FC / *F, format download STX SOH "MD1" "MC0" "SZ" "MD0" ETX
//   CL4NX      DC2 "PC" (ObviBexerNX, GetNXModel, CL4NXConfigDict), DC2 "PB" (ProcessPB_CY),
//              DC2 "PA" (CommonUtilities.BuildCommands), DC2 "DE" "DF" "DH" (FontMemory)
//   head       SOH "HC" (PrinterHeadInfo)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace PrinterStandIn
{
    class Sbpl
    {
        const byte STX = 2, ETX = 3, ACK = 6, NAK = 0x15, ESC = 0x1B, SOH = 1;

        readonly Printer p;
        readonly Memory memory;

        // Replies waiting for the acquire request STX "0" ETX (records of a listing, or the end 'E'
        // of an accepted command). Printer-wide: every request comes on a new connection.
        readonly Queue<byte[]> acquire = new Queue<byte[]>();
        byte[] fdHeader;        // accepted ESC FD header whose body is expected
        bool fdReady;           // the acquire after the header was answered 'O'
        readonly List<byte> body = new List<byte>();    // the pieces of its body received so far
        char slot = '2';        // selected memory slot (EOT digit), internal flash by default
        char card = '1';        // card slot chosen by ESC CC
        bool formatMode;        // STX SOH "MD1" ETX .. "MD0"

        public Sbpl(Printer p)
        {
            this.p = p;
            memory = new Memory(p);
        }

        static byte[] Frame(string text)
        {
            byte[] b = new byte[text.Length + 2];
            b[0] = STX;
            for (int i = 0; i < text.Length; i++) b[i + 1] = (byte)text[i];
            b[b.Length - 1] = ETX;
            return b;
        }

        static byte[] Frame(byte[] data)
        {
            byte[] b = new byte[data.Length + 2];
            b[0] = STX;
            Array.Copy(data, 0, b, 1, data.Length);
            b[b.Length - 1] = ETX;
            return b;
        }

        static string Pad(string s, int n)
        {
            s = s ?? "";
            return s.Length >= n ? s.Substring(0, n) : s.PadRight(n);
        }

        // ---- non-standard protocol ---------------------------------------------------------------

        // In the non-standard protocol (CL4NX setting SB STDCODE 1, or "standard=0" in the state
        // file) the printer takes substitute characters for STX, ETX, ESC, ENQ, CAN and NUL (the codes
        // of the SB section, decimal; ObviBexer's defaults { } ^ @ ! ~ otherwise). Returns the
        // byte map to apply to what arrives, or null in the standard protocol.
        public byte[] Substitutes()
        {
            bool nx = p.Model.Layout == VersionLayout.Nx;
            if (nx ? p.Get("nx.SB_STDCODE") != "1" : p.Get("standard") != "0") return null;
            byte[] map = new byte[256];
            for (int i = 0; i < 256; i++) map[i] = (byte)i;
            string[] keys = { "STXCODE", "ETXCODE", "ESCCODE", "ENQCODE", "CANCODE", "NULLCODE" };
            int[] defaults = { '{', '}', '^', '@', '!', '~' };
            byte[] codes = { STX, ETX, ESC, 5, 0x18, 0 };
            for (int i = 0; i < keys.Length; i++)
            {
                int c;
                if (!nx || !int.TryParse(p.Get("nx.SB_" + keys[i]), out c) || c < 0 || c > 255) c = defaults[i];
                map[c] = codes[i];
            }
            return map;
        }

        // ---- status ----------------------------------------------------------------------------

        public byte[] Status(bool framed)
        {
            bool online = p.Get("status.online") != "0";
            string activity = p.Get("status.activity");
            string error = p.Get("status.error");
            bool nearEnd = p.Get("status.nearend") == "1";
            bool bufferFull = p.Get("status.bufferfull") == "1";
            bool pause = p.Get("status.pause") == "1";
            int warn = pause ? 4 : (nearEnd ? 1 : 0) + (bufferFull ? 2 : 0);

            char letter, state, detail;
            if (error.Length > 0 && error != "none")
            {
                letter = ErrorLetter(error);
                state = '5';
                detail = GtErrorDetail(error);
            }
            else
            {
                if (!online) letter = (char)('0' + warn);
                else
                {
                    char group = activity == "printing" ? 'G' : activity == "standby" ? 'M' : activity == "analyzing" ? 'S' : 'A';
                    letter = (char)(group + warn);
                }
                state = !online ? '0' : pause ? '6' : activity == "printing" ? '2' : activity == "standby" ? '3' : activity == "analyzing" ? '4' : '1';
                detail = (char)('0' + (nearEnd ? 1 : 0) + (bufferFull ? 2 : 0));
            }
            int remaining = Math.Max(0, Math.Min(999999, p.GetInt("status.remaining")));
            string core = "00" + letter + remaining.ToString("D6");
            switch (StatusProtocol)
            {
                case "3": return Frame(core);
                case "4": return Frame(core + "000" + state + detail + Pad(p.Name, 16));
                default: return Frame(core + "000" + state + detail);
            }
        }

        // The status protocol the printer answers in: "3" (11 bytes), "4" (more than 26 bytes, the
        // length GetStatusTypeByENQ and ObviBexerNX take for Status4) or "5" (16 bytes). A CT
        // follows its LAN mode (ESC I3: 0 and 1 Status4, 2 Status3); the others "status.protocol" (ESC PL).
        string StatusProtocol
        {
            get
            {
                if (p.Model.Name == "CT Series") return p.Get("ct.lanmode") == "2" ? "3" : "4";
                string s = p.Get("status.protocol");
                return s.Length > 0 ? s : "5";
            }
        }

        char ErrorLetter(string error)
        {
            bool mb = p.Model.Layout == VersionLayout.Mb;
            switch (error)
            {
                case "headopen": return 'b';
                case "paperend": return 'c';
                case "ribbonend": return mb ? 'k' : 'd';
                case "media": return 'e';
                case "sensor": return 'f';
                case "head": return 'g';
                case "cutteropen": return 'h';
                case "coveropen": return 'h';
                case "card": return mb ? 'k' : 'i';
                case "cutter": return mb ? 'k' : 'j';
                case "battery": return 'q';
                case "bufferoverflow": return mb ? 'a' : 'k';
                case "nonlock": return mb ? 'l' : 'k';
                default: return 'k';
            }
        }

        static char GtErrorDetail(string error)
        {
            switch (error)
            {
                case "headopen": return 'C';
                case "paperend": return 'D';
                case "ribbonend": return 'E';
                case "sensor": return 'F';
                case "head": return 'G';
                case "cutter": return 'J';
                case "cutteropen": return 'N';
                case "media": return 'S';
                default: return 'U';
            }
        }

        // Status text for SNMP and the UDP status check.
        public string StatusText(out string mode, out string alert)
        {
            string error = p.Get("status.error");
            mode = p.Get("status.online") == "0" ? "OFFLINE" : p.Get("status.activity") == "printing" ? "PRINTING" : "READY";
            alert = "";
            if (error.Length > 0 && error != "none")
            {
                alert = ErrorName(error);
                return "ERROR";
            }
            return p.Get("status.online") == "0" ? "OFFLINE" : "ONLINE";
        }

        public static string ErrorName(string error)
        {
            switch (error)
            {
                case "headopen": return "HEAD OPEN";
                case "paperend": return "PAPER END";
                case "ribbonend": return "RIBBON END";
                case "media": return "MEDIA ERROR";
                case "sensor": return "SENSOR ERROR";
                case "head": return "HEAD ERROR";
                case "cutter": return "CUTTER ERROR";
                case "cutteropen": return "CUTTER OPEN";
                case "coveropen": return "COVER OPEN";
                case "battery": return "BATTERY ERROR";
                default: return "OTHER ERROR";
            }
        }

        // ---- version ---------------------------------------------------------------------------

        public byte[] Version(string cmd)
        {
            string fw = p.Firmware;
            if (cmd == "SY")
                return Frame("(" + fw.PadRight(12) + ")" + Pad(p.Name, 24));
            if (cmd != "SB") return null;
            switch (p.Model.Layout)
            {
                case VersionLayout.Gt:
                    return Frame(Pad(fw, 16) + Pad("01.00.00", 8) + Pad(p.Name, 20) + Pad("LAN", 15));
                case VersionLayout.Mb:
                    return Frame(Pad(fw, 36));
                default:
                    string os = Pad(fw, 11);
                    string rest = fw.Length > 11 ? fw.Substring(11) : "";
                    return Frame(os + Pad(rest, 9) + Pad("LAN", 10) + Pad("01.00.00", 10) + Pad("01.00.00", 10));
            }
        }

        // ---- SOH reads -------------------------------------------------------------------------

        public byte[] Read(string cmd)
        {
            switch (cmd)
            {
                case "PG":
                    return Frame(Config.Unhex(p.Get("pg")));
                case "H1":
                    {
                        string ieee = p.Get("ct.ieee");
                        int ack = int.Parse(ieee.Substring(1), CultureInfo.InvariantCulture);
                        // CTIEEEInfo: 1 multi buffer, 0 single; the ESC I1 command sends 0 for multi.
                        byte mode = (byte)(ieee[0] == '0' ? 1 : 0);
                        return Frame(new byte[] { mode, (byte)(ack >> 8), (byte)ack });
                    }
                case "H2":
                    {
                        string s = p.Get("ct.serial");
                        byte[] b = new byte[5];
                        for (int i = 0; i < 5 && i < s.Length; i++) b[i] = (byte)(s[i] - '0');
                        return Frame(b);
                    }
                case "H3":
                    return Frame(new byte[] { (byte)(p.Get("ct.lanmode")[0] - '0') });
                case "H6":
                    return Frame(p.Get("ct.bluetooth"));
                case "LA":
                    {
                        bool pending = p.Get("pending.ip").Length > 0;
                        string pre = pending ? "pending." : "";
                        return Frame((p.Get(pre + "dhcp") == "ON" ? "1" : "0") + (p.Get("ct.rarp") == "1" ? "1" : "0") +
                            Digits(p.Get(pre + "ip")) + Digits(p.Get(pre + "mask")) + Digits(p.Get(pre + "gateway")));
                    }
                case "EB":
                    {
                        long total = p.GetInt("memory.total");
                        long fontFree = Math.Max(0, total - memory.Used(slot, true));
                        long graphicFree = Math.Max(0, total - memory.Used(slot, false));
                        return Frame(fontFree.ToString("D8") + total.ToString("D8") + graphicFree.ToString("D8") + total.ToString("D8"));
                    }
                case "FG":
                    {
                        List<byte[]> headers = memory.Headers(slot);
                        acquire.Clear();
                        if (headers.Count == 0) return Frame("A");
                        if (Pooled)
                        {
                            // CL, GZ and M59 printers answer the acquire with all records at once.
                            List<byte> all = new List<byte>();
                            foreach (byte[] h in headers) all.AddRange(Frame(h));
                            acquire.Enqueue(all.ToArray());
                        }
                        else foreach (byte[] h in headers) acquire.Enqueue(Frame(h));
                        return Frame("B" + headers.Count.ToString("D8"));
                    }
                case "HC":
                    return Frame((p.Get("status.error") == "head" ? "1" : "0") + "," + p.GetInt("counter.life") + "," +
                        p.GetInt("counter.head") + ",0,0," + p.GetInt("counter.cutter") + "," + p.GetInt("counter.dispenser"));
                default:
                    return null;
            }
        }

        bool Pooled
        {
            get { return p.Model.Name == "CL Series" || p.Model.Name == "GZ Series"; }
        }

        static string Digits(string ip)
        {
            IPAddress a;
            if (!IPAddress.TryParse(ip, out a)) a = IPAddress.Any;
            byte[] b = a.GetAddressBytes();
            return b[0].ToString("D3") + b[1].ToString("D3") + b[2].ToString("D3") + b[3].ToString("D3");
        }

        // ---- CL4NX -----------------------------------------------------------------------------

        public byte[] NxInfo()
        {
            long total = p.GetInt("memory.total");
            // Lines end in LF alone: CL4NXConfigDict folds Environment.NewLine into LF before it
            // splits the lines, and on Mono that is LF already, so a CR would stay in every value.
            StringBuilder sb = new StringBuilder();
            sb.Append("MODEL:").Append(p.Model.Layout == VersionLayout.Nx ? "CL4NX " + p.Get("dpi") + "dpi" : p.Name).Append("\n");
            sb.Append("SERIAL No:").Append(p.Mac.Replace("-", "")).Append("\n");
            sb.Append("MAIN FW Ver:").Append(p.Firmware).Append("\n");
            sb.Append("LAN MAC:").Append(p.Mac.Replace('-', ':')).Append("\n");
            sb.Append("Head Count1:").Append(p.GetInt("counter.head")).Append("\n");
            sb.Append("Life Count:").Append(p.GetInt("counter.life")).Append("\n");
            sb.Append("Mem From:").Append(Math.Max(0, total - memory.NxUsed())).Append('/').Append(total).Append("\n");
            foreach (KeyValuePair<string, string> kv in Config.NxSection(p, ""))
                sb.Append(kv.Key).Append(':').Append(kv.Value).Append("\n");
            foreach (string section in Config.NxSections)
            {
                bool first = true;
                foreach (KeyValuePair<string, string> kv in Config.NxSection(p, section))
                {
                    // ",IL,PORT1:9100" opens a section; the lines after it belong to it.
                    if (first) sb.Append(',').Append(section).Append(',');
                    first = false;
                    sb.Append(kv.Key).Append(':').Append(kv.Value).Append("\n");
                }
            }
            string body = sb.ToString();
            return Frame(body.Length + "," + body);
        }

        public byte[] NxInterfaces()
        {
            StringBuilder sb = new StringBuilder();
            foreach (string section in Config.NxInterfaceSections) NxBlock(sb, section);
            NxBlock(sb, "CY");
            string body = sb.ToString();
            return Frame("PB," + body.Length + body);
        }

        void NxBlock(StringBuilder sb, string section)
        {
            StringBuilder lines = new StringBuilder("\r\n");
            foreach (KeyValuePair<string, string> kv in Config.NxSection(p, section))
                lines.Append(kv.Key).Append(':').Append(kv.Value.Replace(",", " ")).Append("\r\n");
            sb.Append(',').Append(section).Append(',').Append(lines.Length).Append(',').Append(lines);
        }

        // The block of DC2 "PA,n,": sections "XX,m," CRLF "KEY:VALUE" lines (BuildCommands).
        public void NxSettings(string text)
        {
            string section = "";
            foreach (string raw in text.Replace("\r", "").Split('\n'))
            {
                string line = raw;
                string[] parts = line.Split(',');
                if (parts.Length >= 2 && parts[0].Length == 2 && Array.IndexOf(Config.NxSections, parts[0]) >= 0 && line.IndexOf(':') < 0)
                {
                    section = parts[0];
                    continue;
                }
                int colon = line.IndexOf(':');
                if (colon <= 0) continue;
                Config.SetNxSetting(p, section, line.Substring(0, colon), line.Substring(colon + 1));
            }
            p.Log("CL4NX settings written (" + section + ")");
        }

        // DC2 "DF,<mode>,<kind>": "<count>{,<length>,<name>}".
        public byte[] NxFiles(string kind)
        {
            List<string> names = memory.NxNames(kind);
            StringBuilder sb = new StringBuilder(names.Count.ToString());
            foreach (string n in names) sb.Append(',').Append(n.Length).Append(',').Append(n);
            sb.Append("\r\n");
            return Encoding.ASCII.GetBytes(sb.ToString());
        }

        // DC2 "DE,<mode>,<kind>,<name>,<size>," data: ACK, or '1' (0x31) when the name is taken.
        public byte[] NxStore(string kind, string name, byte[] data)
        {
            return new byte[] { memory.NxStore(kind, name, data) ? ACK : (byte)0x31 };
        }

        // DC2 "DH,<mode>,<kind>,<all>[,<length>,<name>]".
        public byte[] NxDelete(string kind, string name)
        {
            memory.NxDelete(kind, name);
            return new byte[] { ACK };
        }

        // ---- download mode, slots --------------------------------------------------------------

        // EOT digit: in download mode the start of a firmware file ('1', or '7' for a font file);
        // otherwise the selection of a memory slot. Both are answered STX digit ETX.
        public byte[] StartFile(char digit)
        {
            // '1' and '7' are never memory slots: a start after ESC DL, or in the boot download
            // mode the user puts the printer in by hand (BootFWDownload, FWDownloadManual).
            if (digit == '1' || digit == '7')
            {
                p.Set("download", "2");
                return Frame(digit.ToString());
            }
            if (digit >= '2' && digit <= '9') slot = digit;
            return Frame(digit.ToString());
        }

        public void FirmwareFileReceived(byte[] data)
        {
            string dir = Path.Combine(p.StateDir, "firmware");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, string.Format("firmware-{0:D4}.bin", Directory.GetFiles(dir).Length + 1));
            File.WriteAllBytes(file, data);
            p.Set("download", "1");
            p.Log("firmware file received: " + file + " (" + data.Length + " bytes)");
        }

        // Whether b holds body bytes of the accepted ESC FD header: after the acquire was answered
        // 'O', after a first piece, or (GL, whose bitmap fonts skip the acquire) a framed block
        // other than the acquire itself.
        public bool ExpectsBody(List<byte> b)
        {
            lock (body)
            {
                if (fdHeader == null) return false;
                if (fdReady || body.Count > 0) return true;
                return p.Model.Name == "GL Series" && b[0] == STX && !(b.Count >= 3 && b[1] == '0' && b[2] == ETX);
            }
        }

        // Takes body bytes from the front of b (how many it returns); done is the reply once the
        // whole body (STX, the header's length in bytes, ETX) is in. Internal flash keeps each
        // entry under a file name of its ID, "sbpl00NN.DLF" (FontMemory's layout).
        public int TakeBody(List<byte> b, out byte[] done)
        {
            lock (body)
            {
                int size = (fdHeader[68] << 24) | (fdHeader[69] << 16) | (fdHeader[70] << 8) | fdHeader[71];
                int n = Math.Min(size + 2 - body.Count, b.Count);
                body.AddRange(b.GetRange(0, n));
                done = null;
                if (body.Count == size + 2)
                {
                    byte[] header = (byte[])fdHeader.Clone();
                    if (slot == '2')
                    {
                        byte[] name = Encoding.ASCII.GetBytes("sbpl00" + (char)header[0] + (char)header[1] + ".DLF");
                        Array.Clear(header, 4, 32);
                        Array.Copy(name, 0, header, 4, name.Length);
                    }
                    memory.Store(slot, header, body.GetRange(1, size).ToArray());
                    fdHeader = null;
                    fdReady = false;
                    body.Clear();
                    done = Frame("E");
                }
                return n;
            }
        }

        // ---- STX ... ETX requests --------------------------------------------------------------

        public byte[] Framed(byte[] payload)
        {
            string text = Encoding.ASCII.GetString(payload);
            if (text == "0")
            {
                if (fdHeader != null)
                {
                    fdReady = true;
                    return Frame("O");
                }
                if (acquire.Count > 0) return acquire.Dequeue();
                return new byte[] { NAK };
            }
            if (text == "1")
            {
                acquire.Clear();
                fdHeader = null;
                return new byte[] { ACK };
            }
            if (payload.Length >= 3 && payload[0] == SOH)
            {
                // Format download steps: the reply carries ACK at index 4.
                string cmd = text.Substring(1);
                if (cmd == "MD1") formatMode = true;
                else if (cmd == "MD0") formatMode = false;
                else if (cmd == "MC0") ClearFormats();
                return new byte[] { STX, SOH, payload[1], payload[2], ACK, ETX };
            }
            return null;
        }

        void ClearFormats()
        {
            string dir = Path.Combine(p.StateDir, "memory", "formats");
            if (Directory.Exists(dir)) foreach (string f in Directory.GetFiles(dir)) File.Delete(f);
        }

        // ---- jobs ------------------------------------------------------------------------------

        // An ESC A ... ESC Z job: stored, then its commands applied. Returns the reply, if any.
        public byte[] RunJob(byte[] job)
        {
            p.StoreJob(job);
            if (formatMode)
            {
                string dir = Path.Combine(p.StateDir, "memory", "formats");
                Directory.CreateDirectory(dir);
                File.WriteAllBytes(Path.Combine(dir, string.Format("format-{0:D4}.fmt", Directory.GetFiles(dir).Length + 1)), job);
                return new byte[] { STX, SOH, (byte)'F', (byte)'M', ACK, ETX };
            }
            List<byte> reply = new List<byte>();
            int labels = 0;
            int i = 2;
            while (i < job.Length)
            {
                if (job[i] != ESC || i + 1 >= job.Length) { i++; continue; }
                int start = i + 1;
                int next = NextEsc(job, start);
                string cmd = Ascii(job, start, Math.Min(next - start, 8));
                if (cmd.StartsWith("PG"))
                {
                    // The PG record runs to the job's closing ESC Z (its bytes may hold any value).
                    int end = job.Length - 2;
                    WritePg(job, start + 2, end - (start + 2));
                    break;
                }
                if (cmd.StartsWith("CE") && job.Length >= start + 9)
                {
                    // Certificate: type digit, 6-digit length, the file (LanCertDownload).
                    int len;
                    if (int.TryParse(Ascii(job, start + 3, 6), out len))
                        StoreCertificate((char)job[start + 2], job, start + 9, Math.Min(len, job.Length - 2 - (start + 9)));
                    break;
                }
                if ((cmd.StartsWith("PI") || cmd.StartsWith("GT")) && cmd.Length >= 6 && cmd[5] == ',')
                {
                    // Graphic stored on the card chosen by ESC CC: ID (3 digits), length (5 digits),
                    // the PCX or BMP data (GraphicDownloadCmd.SendGraphicPCXBMP).
                    int len;
                    int at = start + 6;
                    int comma = Array.IndexOf(job, (byte)',', at);
                    if (comma > at && int.TryParse(Ascii(job, at, comma - at), out len))
                        memory.StoreCardFile(card, cmd.Substring(0, 2) + cmd.Substring(2, 3), job, comma + 1, Math.Min(len, job.Length - 2 - (comma + 1)));
                    break;
                }
                if (cmd.StartsWith("YS,") && cmd.Length >= 6)
                {
                    // Format registered under its number (FormatDownloadCmd.SendFormat): the data
                    // runs to the job's closing ESC Z; kept, as the CL4NX lists it, as a format file.
                    byte[] data = new byte[Math.Max(0, job.Length - 2 - (start + 6))];
                    Array.Copy(job, start + 6, data, 0, data.Length);
                    memory.NxStore("2", "sbpl" + cmd.Substring(3, 3).PadLeft(4, '0') + ".DLF", data);
                    break;
                }
                if (cmd.StartsWith("FD") && job.Length >= start + 2 + Memory.HEADER)
                {
                    byte[] header = new byte[Memory.HEADER];
                    Array.Copy(job, start + 2, header, 0, Memory.HEADER);
                    reply.AddRange(Header(header));
                    break;
                }
                byte[] r = Command(job, start, next, ref labels);
                if (r != null) reply.AddRange(r);
                i = next;
            }
            if (labels > 0)
            {
                p.Set("counter.life", (p.GetInt("counter.life") + labels).ToString());
                p.Set("counter.head", (p.GetInt("counter.head") + labels).ToString());
                p.Log("printed " + labels + " label(s)");
            }
            return reply.Count > 0 ? reply.ToArray() : null;
        }

        static int NextEsc(byte[] job, int from)
        {
            for (int k = from; k < job.Length; k++) if (job[k] == ESC) return k;
            return job.Length;
        }

        static string Ascii(byte[] b, int start, int count)
        {
            char[] c = new char[Math.Max(0, count)];
            for (int k = 0; k < c.Length; k++) c[k] = (char)b[start + k];
            return new string(c);
        }

        void WritePg(byte[] job, int start, int count)
        {
            byte[] rec = Config.Unhex(p.Get("pg"));
            for (int k = 0; k < count && k < rec.Length; k++)
            {
                if (k + 1 == Config.PG_DENSITY) continue;
                rec[k] = job[start + k];
            }
            p.Set("pg", Config.Hex(rec));
            p.Log("configuration written (PG, " + count + " bytes)");
        }

        // ESC FD header: 'A' the ID is free (send the body after the acquire), 'B' taken.
        byte[] Header(byte[] header)
        {
            if (memory.Exists(slot, header)) return Frame("B");
            long size = (header[68] << 24) | (header[69] << 16) | (header[70] << 8) | header[71];
            if (size > p.GetInt("memory.total") - memory.Used(slot, header[3] == 2 || header[3] == 3)) return Frame("N");
            fdHeader = header;
            fdReady = false;
            return Frame("A");
        }

        // One command of a job, from ESC (exclusive) at start to the next ESC.
        byte[] Command(byte[] job, int start, int end, ref int labels)
        {
            string c = Ascii(job, start, end - start);
            if (c.StartsWith("Q"))
            {
                int q;
                if (int.TryParse(c.Substring(1).Split(',')[0], out q)) labels += q;
                return null;
            }
            if (c == "DL" || c.StartsWith("DL,"))
            {
                p.Set("download", "1");
                p.Log("download mode");
                return null;
            }
            if (c.StartsWith("RS"))
            {
                if (p.Get("pending.ip").Length > 0) p.RebootNetwork();
                if (c == "RS1")
                {
                    // Restart with factory settings: the configuration record starts over from its defaults.
                    p.Set("pg", "");
                    Config.Defaults(p);
                }
                p.Restart();
                return null;
            }
            if (c.StartsWith("*F,") && c.Length >= 6)
            {
                memory.NxDelete("2", "sbpl" + c.Substring(3, 3).PadLeft(4, '0') + ".DLF");    // one format
                return null;
            }
            if (c == "*F")
            {
                memory.Clear(slot);
                acquire.Clear();
                acquire.Enqueue(Frame("E"));
                return Frame("B");
            }
            if (c.StartsWith("FC") && c.Length >= 4)
            {
                string id = Memory.IdOfDigits(c.Substring(2, 2));
                if (!memory.Delete(slot, id)) return Frame("A");
                acquire.Clear();
                acquire.Enqueue(Frame("E"));
                return Frame("B");
            }
            if (c.StartsWith("PL") && c.Length >= 3)
            {
                // Communication protocol (Main.doCommProtocol): 3, 4, 5 the status protocol of the
                // ENQ reply; 1 (standard) and 2 answer in the Status5 layout.
                p.Set("status.protocol", c.Substring(2, 1));
                return null;
            }
            if (c.StartsWith("CC") && c.Length >= 3)
            {
                card = c[2];    // card slot for the commands that follow
                return null;
            }
            if (c.StartsWith("FM") || c.StartsWith("BJF"))
            {
                memory.ClearCard(card);     // card format
                return null;
            }
            if (c.StartsWith("*G") || c.StartsWith("*M") || c.StartsWith("*P"))
            {
                // Deletes graphics of the card: *G (BMP), *M, *P (PCX), all or ",nnn".
                string type = c[1] == 'P' ? "PI" : "GT";
                memory.DeleteCardFiles(card, type, c.Length > 3 && c[2] == ',' ? c.Substring(3) : null);
                return null;
            }
            // CT interface settings.
            if (c.StartsWith("I2") && c.Length >= 7) p.Set("ct.serial", c.Substring(2, 5));
            else if (c.StartsWith("I1") && c.Length >= 5) p.Set("ct.ieee", c.Substring(2, 1) + c.Substring(3).PadLeft(3, '0'));
            else if (c.StartsWith("I3") && c.Length >= 3) p.Set("ct.lanmode", c.Substring(2, 1));
            else if (c.StartsWith("I4") && c.Length >= 3) p.Set("ct.usb", c.Substring(2, 1));
            else if (c.StartsWith("I6")) SetBluetooth(0, c.Substring(2));
            else if (c.StartsWith("I8")) SetBluetooth(7, c.Substring(2));
            else if (c.StartsWith("IA") && c.Length >= 3) SetBluetooth(2, c.Substring(2, 1));
            else if (c.StartsWith("I7") && c.Length >= 3) SetBluetooth(1, c.Substring(2, 1));
            else if ((c.StartsWith("W1") || c.StartsWith("W2") || c.StartsWith("W3")) && c.Length >= 14)
            {
                string d = c.Substring(2, 12);
                string ip = int.Parse(d.Substring(0, 3)) + "." + int.Parse(d.Substring(3, 3)) + "." + int.Parse(d.Substring(6, 3)) + "." + int.Parse(d.Substring(9, 3));
                Config.Pending(p);
                p.Set(c[1] == '1' ? "pending.ip" : c[1] == '2' ? "pending.mask" : "pending.gateway", ip);
            }
            else if (c.StartsWith("WI") && c.Length >= 3) { Config.Pending(p); p.Set("pending.dhcp", c[2] == '1' ? "ON" : "OFF"); }
            else if (c.StartsWith("WM") && c.Length >= 3) p.Set("ct.rarp", c.Substring(2, 1));
            else if (c.StartsWith("WZ")) StoreWlan(c.Substring(2));
            else if (c.StartsWith("WT") && c.Length >= 12)
            {
                // Calendar YYMMDDhhmm: kept as the offset from this machine's clock.
                DateTime t;
                if (DateTime.TryParseExact(c.Substring(2, 10), "yyMMddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out t))
                    p.Set("rtc.offset", ((long)(t - DateTime.Now).TotalSeconds).ToString());
            }
            else if ((c.StartsWith("D2") || c.StartsWith("D3")) && c.Length >= 10) p.Set("dsw." + c.Substring(0, 2), c.Substring(2, 8));
            else if (c.StartsWith("RM") && c.Length >= 3) { p.Set("rfid.mode", c.Substring(2, 1)); p.Restart(); }
            else if (c.StartsWith("IR") && c.Length >= 6) p.Set("ct.irda", c.Substring(2, 4));
            return null;
        }

        void StoreCertificate(char type, byte[] job, int start, int count)
        {
            if (count < 0) return;
            string dir = Path.Combine(p.StateDir, "certificates");
            Directory.CreateDirectory(dir);
            byte[] data = new byte[count];
            Array.Copy(job, start, data, 0, count);
            File.WriteAllBytes(Path.Combine(dir, "certificate-" + type + ".bin"), data);
            p.Log("certificate " + type + " stored (" + count + " bytes)");
        }

        void SetBluetooth(int field, string value)
        {
            string[] f = p.Get("ct.bluetooth").Split(',');
            if (field < f.Length) f[field] = value.Replace(",", "");
            p.Set("ct.bluetooth", string.Join(",", f));
        }

        // ESC WZ key,value (the WLAN interface settings of CGWLANInfo / STWANInfo, by key number),
        // kept as sent ("wlan.<key>").
        void StoreWlan(string text)
        {
            int comma = text.IndexOf(',');
            if (comma > 0) p.Set("wlan." + text.Substring(0, comma), text.Substring(comma + 1));
            else p.Set("wlan." + text, "");
            // Keys 1 and 2 are the card's DHCP and RARP modes (UDPInterfaceCfg), read back by SOH "LA".
            if (text.StartsWith("1,")) { Config.Pending(p); p.Set("pending.dhcp", text.Substring(2) == "1" ? "ON" : "OFF"); }
            else if (text.StartsWith("2,")) p.Set("ct.rarp", text.Substring(2));
        }
    }
}
