// Stand-in for the Ralnevan file-transfer device (a TH2-series printer), for runs and tests on loopback.
// It speaks the framed protocol of Ralnevan.Communication over TCP (default 127.0.0.1:9100), keeps the
// device's file system in a folder (/ffs, /card, /tmp ... are sub-folders of --root) and runs the Lua it
// receives with MoonSharp. display.* and system.* only record what they are asked in <root>/device.log.
// A lock file closed under /tmp is deleted a moment later, as the printer application does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MoonSharp.Interpreter;

namespace RalnevanDevice
{
    /// <summary>
    /// Serve accepts TCP clients forever and gives each its own background thread running Session.
    /// Session reads a 7-byte header, whose last three characters give the payload length (hex for
    /// LX, decimal otherwise), skips the 4-character CRC that precedes a non-empty payload without
    /// checking it, then reads the payload. It passes the command to Handle while holding a lock on
    /// the Device and writes the framed reply back. The open file and its path are fields shared by
    /// all sessions, so an FO from one client closes the file another client had open.
    /// </summary>
    public class Device
    {
        readonly string root;
        readonly long capacity;
        readonly string user;
        FileStream open;
        string openPath;

        public Device(string root, long capacity, string user)
        {
            this.root = root; this.capacity = capacity; this.user = user;
            Directory.CreateDirectory(Path.Combine(root, "ffs"));
            Directory.CreateDirectory(Path.Combine(root, "tmp"));
        }

        public void Serve(IPAddress ip, int port)
        {
            TcpListener listener = new TcpListener(ip, port);
            listener.Start();
            Console.WriteLine("Ralnevan device on {0}:{1}, files in {2}", ip, port, root);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Session(client)) { IsBackground = true }.Start();
            }
        }

        void Session(TcpClient client)
        {
            using (client)
            {
                NetworkStream s = client.GetStream();
                try
                {
                    while (true)
                    {
                        byte[] head = Read(s, 7);
                        if (head == null) return;
                        string h = Encoding.ASCII.GetString(head);
                        string cmd = h.Substring(2, 2);
                        int len = cmd == "LX" ? Convert.ToInt32(h.Substring(4, 3), 16) : int.Parse(h.Substring(4, 3));
                        byte[] data = new byte[0];
                        if (len > 0) { Read(s, 4); data = Read(s, len); }
                        byte[] reply;
                        lock (this) reply = Handle(cmd, data);
                        s.Write(reply, 0, reply.Length);
                    }
                }
                catch (IOException) { }
            }
        }

        static byte[] Read(Stream s, int n)
        {
            byte[] b = new byte[n];
            int got = 0;
            while (got < n)
            {
                int r = s.Read(b, got, n - got);
                if (r <= 0) return null;
                got += r;
            }
            return b;
        }

        static byte[] Frame(string cmd, byte[] payload, bool hexLength = false)
        {
            List<byte> f = new List<byte>(Encoding.ASCII.GetBytes("#!" + cmd + (hexLength ? payload.Length.ToString("X3") : payload.Length.ToString("D3"))));
            if (payload.Length > 0)
            {
                f.AddRange(Encoding.ASCII.GetBytes(Crc(payload).ToString("X4")));
                f.AddRange(payload);
            }
            return f.ToArray();
        }

        static byte[] Frame(string cmd, string text, bool hexLength = false) { return Frame(cmd, Encoding.ASCII.GetBytes(text), hexLength); }

        static int Crc(byte[] data)
        {
            int crc = 0;
            foreach (byte b in data)
            {
                crc ^= b << 8;
                for (int i = 0; i < 8; i++) crc = (crc & 0x8000) != 0 ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
            }
            return crc;
        }

        public string Local(string devicePath)
        {
            return Path.Combine(root, devicePath.Replace('\\', '/').TrimStart('/'));
        }

        byte[] Handle(string cmd, byte[] data)
        {
            string text = Encoding.UTF8.GetString(data);
            switch (cmd)
            {
                case "MV": return Frame("MV", "1.0.0");
                case "UR": return Frame("UR", text.Length == 0 ? user : text == user || text == "admin" || text == "manager" ? "" : "-1EACCES");
                case "US": return Frame("US", "");
                case "FO":
                    {
                        string mode = text.Substring(0, 2), path = Local(text.Substring(2));
                        try
                        {
                            if (open != null) open.Dispose();
                            Directory.CreateDirectory(Path.GetDirectoryName(path));
                            FileMode fm = mode[0] == 'r' ? FileMode.Open : mode[0] == 'a' ? FileMode.Append : FileMode.Create;
                            open = new FileStream(path, fm, mode[0] == 'r' && mode[1] != '+' ? FileAccess.Read : FileAccess.ReadWrite);
                            openPath = text.Substring(2);
                            return Frame("FO", "00");
                        }
                        catch (Exception) { open = null; return Frame("FO", "-1ENOENT"); }
                    }
                case "FW":
                    {
                        if (open == null) return Frame("FW", "-01EBADF");
                        int skip = text.StartsWith("-1") ? 2 : Math.Min(2, data.Length);
                        open.Write(data, skip, data.Length - skip);
                        return Frame("FW", (data.Length - skip).ToString("D3"));
                    }
                case "FR":
                    {
                        if (open == null) return Frame("FR", "-01EBADF");
                        byte[] buf = new byte[int.Parse(text.Substring(text.Length - 3))];
                        int n = open.Read(buf, 0, buf.Length);
                        return Frame("FR", Encoding.ASCII.GetBytes(n.ToString("D3")).Concat(buf.Take(n)).ToArray());
                    }
                case "FC":
                    {
                        if (open == null) return Frame("FC", "-1EBADF");
                        open.Dispose(); open = null;
                        string closed = Local(openPath);
                        // The printer application takes the lock file away once it has seen it.
                        if (openPath.StartsWith("/tmp/"))
                            new Timer(_ => { try { File.Delete(closed); } catch (Exception) { } }, null, 1000, Timeout.Infinite);
                        return Frame("FC", "00");
                    }
                case "FD":
                    {
                        string p = Local(text);
                        if (!File.Exists(p)) return Frame("FD", "-1ENOENT");
                        File.Delete(p); return Frame("FD", "00");
                    }
                case "DM": Directory.CreateDirectory(Local(text)); return Frame("DM", "00");
                case "DI":
                    {
                        string p = Local(text);
                        if (!Directory.Exists(p)) return Frame("DI", "-1ENOENT");
                        return Frame("DI", Used(text) + " " + Free(text));
                    }
                case "LE": return Frame("LE", Lua(text));
                case "LX": return Frame("LX", Lua(text), true);
                default: return Frame(cmd, "-1EINVAL");
            }
        }

        long Used(string volume)
        {
            string p = Local("/" + volume.Trim('/').Split('/')[0]);
            return Directory.Exists(p) ? new DirectoryInfo(p).GetFiles("*", SearchOption.AllDirectories).Sum(f => f.Length) : 0;
        }

        long Free(string volume)
        {
            // A volume whose folder is missing (no card inserted) has no free space.
            return Directory.Exists(Local("/" + volume.Trim('/').Split('/')[0])) ? capacity - Used(volume) : 0;
        }

        void Record(string what)
        {
            File.AppendAllText(Path.Combine(root, "device.log"), what + "\n");
        }

        /// <summary>Runs a Lua chunk and returns what it printed (a Lua error prints its message).</summary>
        public string Lua(string source)
        {
            StringBuilder output = new StringBuilder();
            Script lua = new Script(CoreModules.Preset_SoftSandbox | CoreModules.OS_Time);
            // print of nothing but nil prints nothing, so print(fs.stat(x).name) is empty for a missing file.
            lua.Globals["print"] = DynValue.NewCallback((ctx, args) =>
            {
                var parts = args.GetArray().Where(a => !a.IsNil()).Select(a => a.Type == DataType.String ? a.String : a.ToPrintString()).ToArray();
                if (parts.Length > 0) output.Append(string.Join("\t", parts)).Append("\n");
                return DynValue.Nil;
            });
            Table errno = new Table(lua);
            // Key 0 goes in as a Lua number: the indexer leaves it out of reach of errno[0].
            errno.Set(DynValue.NewNumber(0), DynValue.NewString("ESUCCESS")); errno[1] = "EIO"; errno[2] = "ENOENT";
            lua.Globals["errno"] = errno;

            Table fs = new Table(lua);
            fs["stat"] = (Func<string, Table>)(p =>
            {
                Table t = new Table(lua);
                string l = Local(p);
                if (File.Exists(l)) { FileInfo fi = new FileInfo(l); t["name"] = fi.Name; t["size"] = fi.Length; t["time"] = (double)(fi.LastWriteTimeUtc - new DateTime(1970, 1, 1)).TotalSeconds; }
                else if (Directory.Exists(l)) { t["name"] = Path.GetFileName(l.TrimEnd('/')); t["size"] = 0; }
                return t;
            });
            fs["devInfo"] = (Func<string, Table>)(p => { Table t = new Table(lua); t["free"] = Free(p); t["used"] = Used(p); return t; });
            fs["format"] = (Func<string, DynValue>)(p =>
            {
                string l = Local(p);
                if (!Directory.Exists(l)) return DynValue.NewTuple(DynValue.False, DynValue.NewNumber(2));
                foreach (string f in Directory.GetFiles(l, "*", SearchOption.AllDirectories)) File.Delete(f);
                return DynValue.NewTuple(DynValue.True, DynValue.NewNumber(0));
            });
            fs["remove"] = (Func<string, bool>)(p => { string l = Local(p); if (!File.Exists(l)) return false; File.Delete(l); return true; });
            lua.Globals["fs"] = fs;

            lua.Globals["ls"] = (Action<string, string>)((p, flags) =>
            {
                string l = Local(p);
                if (!Directory.Exists(l)) return;
                SearchOption o = flags != null && flags.Contains("r") ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                foreach (string f in Directory.GetFiles(l, "*", o).OrderBy(x => x))
                {
                    string name = "/" + f.Substring(root.Length).TrimStart('/');
                    output.Append(flags != null && flags.Contains("l") ? new FileInfo(f).Length + " " + name : name).Append("\n");
                }
            });

            Table display = new Table(lua);
            display["size"] = (Func<DynValue>)(() => DynValue.NewTuple(DynValue.NewNumber(4), DynValue.NewNumber(20)));
            display["pos"] = (Action<int, int>)((r, c) => Record("display.pos " + r + " " + c));
            display["setText"] = (Action<string>)(t => Record("display.setText " + t));
            lua.Globals["display"] = display;
            Table system = new Table(lua);
            system["upgrade"] = (Action<string>)(p => Record("system.upgrade " + p + " " + (File.Exists(Local(p)) ? new FileInfo(Local(p)).Length : -1)));
            system["sound"] = (Action<int, int>)((f, d) => Record("system.sound " + f + " " + d));
            system["reboot"] = (Action<int>)(n => Record("system.reboot " + n));
            lua.Globals["system"] = system;

            try { lua.DoString(source); }
            catch (InterpreterException ex) { output.Append(ex.DecoratedMessage ?? ex.Message).Append("\n"); }
            return output.ToString();
        }
    }
}
