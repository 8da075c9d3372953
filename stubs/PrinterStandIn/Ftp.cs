// Stand-in for the printer's FTP server (TCP 21), as the LAN FTP firmware path uses it
// (dialog/FirmwareDownload/ThreadedFTPDownloader.cs, SendFileHelper_LANFTP, through stubs/FTPLib
// and FtpWebRequest): user "root" with an empty password, active (PORT) or passive (PASV) data
// connections, STOR into dest/d1prn. Received files are kept under <state>/ftp/.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PrinterStandIn
{
    class Ftp : IService
    {
        public const int PORT = 21;
        readonly Printer p;
        TcpListener listener;

        public Ftp(Printer p) { this.p = p; }

        string Root { get { return Path.Combine(p.StateDir, "ftp"); } }

        public void Start()
        {
            listener = new TcpListener(p.Address, PORT);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            if (listener != null) listener.Stop();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient c = listener.AcceptTcpClient();
                    new Thread(() => Session(c)) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        void Session(TcpClient client)
        {
            using (client)
            {
                TcpListener pasv = null;
                try
                {
                    NetworkStream s = client.GetStream();
                    StreamReader r = new StreamReader(s, Encoding.ASCII);
                    Action<string> say = text =>
                    {
                        byte[] b = Encoding.ASCII.GetBytes(text + "\r\n");
                        s.Write(b, 0, b.Length);
                    };
                    say("220 " + p.Name + " FTP server ready");
                    string user = null, cwd = "/";
                    bool logged = false;
                    IPEndPoint active = null;
                    string line;
                    while ((line = r.ReadLine()) != null)
                    {
                        int sp = line.IndexOf(' ');
                        string cmd = (sp < 0 ? line : line.Substring(0, sp)).ToUpperInvariant();
                        string arg = sp < 0 ? "" : line.Substring(sp + 1);
                        if (cmd == "USER") { user = arg; say("331 Password required"); continue; }
                        if (cmd == "PASS")
                        {
                            logged = user == "root" && arg.Length == 0;
                            say(logged ? "230 Logged in" : "530 Login incorrect");
                            continue;
                        }
                        if (cmd == "QUIT") { say("221 Bye"); return; }
                        if (!logged) { say("530 Not logged in"); continue; }
                        switch (cmd)
                        {
                            case "SYST": say("215 UNIX Type: L8"); break;
                            case "FEAT": say("211 No features"); break;
                            // MODE and STRU are answered 200 whatever their argument, and only
                            // stream mode and file structure are ever used, where a standard FTP
                            // server refuses an unsupported parameter with 504.
                            case "OPTS": case "NOOP": case "ALLO": case "MODE": case "STRU": say("200 OK"); break;
                            // TYPE is acknowledged with any argument, and every transfer below
                            // copies bytes unchanged, so, unlike a standard FTP server in ASCII
                            // type, no line endings are converted.
                            case "TYPE": say("200 Type set to " + arg); break;
                            case "PWD": case "XPWD": say("257 \"" + cwd + "\""); break;
                            // Any path is accepted and answered 250, even one with no directory
                            // behind it, where a standard FTP server refuses a missing directory
                            // with 550.
                            case "CWD": case "XCWD": cwd = Combine(cwd, arg); say("250 OK"); break;
                            case "CDUP": cwd = Combine(cwd, ".."); say("250 OK"); break;
                            case "MKD": Directory.CreateDirectory(Local(Combine(cwd, arg))); say("257 \"" + Combine(cwd, arg) + "\" created"); break;
                            case "PORT":
                                {
                                    string[] n = arg.Split(',');
                                    active = new IPEndPoint(IPAddress.Parse(n[0] + "." + n[1] + "." + n[2] + "." + n[3]), int.Parse(n[4]) * 256 + int.Parse(n[5]));
                                    if (pasv != null) { pasv.Stop(); pasv = null; }
                                    say("200 PORT command successful");
                                    break;
                                }
                            case "PASV":
                                {
                                    if (pasv != null) pasv.Stop();
                                    pasv = new TcpListener(p.Address, 0);
                                    pasv.Start();
                                    int port = ((IPEndPoint)pasv.LocalEndpoint).Port;
                                    active = null;
                                    say("227 Entering Passive Mode (" + p.Address.ToString().Replace('.', ',') + "," + (port / 256) + "," + (port % 256) + ")");
                                    break;
                                }
                            case "SIZE":
                                {
                                    string f = Local(Combine(cwd, arg));
                                    say(File.Exists(f) ? "213 " + new FileInfo(f).Length : "550 No such file");
                                    break;
                                }
                            case "DELE":
                                {
                                    string f = Local(Combine(cwd, arg));
                                    if (File.Exists(f)) { File.Delete(f); say("250 Deleted"); }
                                    else say("550 No such file");
                                    break;
                                }
                            case "STOR":
                            case "LIST":
                            case "NLST":
                            case "RETR":
                                {
                                    string target = Combine(cwd, arg);
                                    if (cmd == "RETR" && !File.Exists(Local(target))) { say("550 No such file"); break; }
                                    say("150 Opening data connection");
                                    using (TcpClient data = Data(active, pasv))
                                    {
                                        Stream d = data.GetStream();
                                        if (cmd == "STOR")
                                        {
                                            string f = Local(target);
                                            Directory.CreateDirectory(Path.GetDirectoryName(f));
                                            using (FileStream fs = File.Create(f)) d.CopyTo(fs);
                                            p.Log("FTP: received " + target + " (" + new FileInfo(f).Length + " bytes)");
                                        }
                                        else if (cmd == "RETR")
                                        {
                                            using (FileStream fs = File.OpenRead(Local(target))) fs.CopyTo(d);
                                        }
                                        else
                                        {
                                            // LIST and NLST ignore their argument and always list
                                            // the current directory, both as bare names, where a
                                            // standard FTP server lists the path it is given.
                                            string dir = Local(cwd);
                                            StringBuilder sb = new StringBuilder();
                                            if (Directory.Exists(dir))
                                                foreach (string e in Directory.GetFileSystemEntries(dir)) sb.Append(Path.GetFileName(e)).Append("\r\n");
                                            byte[] b = Encoding.ASCII.GetBytes(sb.ToString());
                                            d.Write(b, 0, b.Length);
                                        }
                                    }
                                    if (pasv != null) { pasv.Stop(); pasv = null; }
                                    say("226 Transfer complete");
                                    break;
                                }
                            default:
                                say("502 Command not implemented");
                                break;
                        }
                    }
                }
                catch (Exception e)
                {
                    if (!(e is IOException || e is SocketException || e is ObjectDisposedException)) p.Log("FTP: " + e.Message);
                }
                finally
                {
                    if (pasv != null) pasv.Stop();
                }
            }
        }

        TcpClient Data(IPEndPoint active, TcpListener pasv)
        {
            if (pasv != null) return pasv.AcceptTcpClient();
            TcpClient c = new TcpClient(new IPEndPoint(p.Address, 0));
            c.Connect(active);
            return c;
        }

        static string Combine(string cwd, string arg)
        {
            string path = arg.StartsWith("/") ? arg : cwd.TrimEnd('/') + "/" + arg;
            System.Collections.Generic.List<string> parts = new System.Collections.Generic.List<string>();
            foreach (string part in path.Split('/'))
            {
                if (part.Length == 0 || part == ".") continue;
                if (part == "..") { if (parts.Count > 0) parts.RemoveAt(parts.Count - 1); }
                else parts.Add(part);
            }
            return "/" + string.Join("/", parts.ToArray());
        }

        string Local(string path)
        {
            return Path.Combine(Root, path.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        }
    }
}
