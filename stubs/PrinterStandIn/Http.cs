// Stand-in for the printer's web server (TCP 80): /printerCfg.html, the page
// CommonUtilities.GLGetFirmwareWeb reads (a "Ver. <firmware> (...)" line and a
// "Comm. Protocol <protocol>" line, each ended by a newline), and / (the page Main opens in a
// browser), both from the printer's state.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PrinterStandIn
{
    class Http : IService
    {
        public const int PORT = 80;
        readonly Printer p;
        TcpListener listener;

        public Http(Printer p) { this.p = p; }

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
                    new Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream s = client.GetStream();
                    StreamReader r = new StreamReader(s, Encoding.ASCII);
                    string request = r.ReadLine();
                    if (request == null) return;
                    string header;
                    while (!string.IsNullOrEmpty(header = r.ReadLine())) { }
                    // Only the request line is used; headers are read and thrown away, and any
                    // method other than HEAD, POST included, gets the same answer as GET, where a
                    // standard web server answers 501 to a method it does not implement.
                    string[] parts = request.Split(' ');
                    string path = parts.Length > 1 ? parts[1] : "/";
                    int status = 200;
                    string body;
                    if (path == "/printerCfg.html") body = ConfigPage();
                    else if (path == "/" || path == "/index.html") body = IndexPage();
                    else
                    {
                        status = 404;
                        body = "<html><body>Not found</body></html>\n";
                    }
                    byte[] b = Encoding.ASCII.GetBytes(body);
                    string head = "HTTP/1.0 " + status + (status == 200 ? " OK" : " Not Found") + "\r\n" +
                                  "Content-Type: text/html\r\nContent-Length: " + b.Length + "\r\nConnection: close\r\n\r\n";
                    byte[] h = Encoding.ASCII.GetBytes(head);
                    s.Write(h, 0, h.Length);
                    if (parts[0] != "HEAD") s.Write(b, 0, b.Length);
                }
                catch (Exception) { }
            }
        }

        string ConfigPage()
        {
            string mode, alert;
            string status = new Sbpl(p).StatusText(out mode, out alert);
            StringBuilder sb = new StringBuilder();
            sb.Append("<html><head><title>Printer Configuration</title></head><body><pre>\n");
            sb.Append("Firmware Ver. ").Append(p.Firmware).Append(" (").Append(p.Model.Name).Append(")\n");
            sb.Append("Model Name: ").Append(p.Name).Append("\n");
            sb.Append("Comm. Protocol ").Append(p.Get("protocol").Length > 0 ? p.Get("protocol") : "Status5").Append("\n");
            sb.Append("IP Address: ").Append(p.Get("ip")).Append("\n");
            sb.Append("Subnet Mask: ").Append(p.Get("mask")).Append("\n");
            sb.Append("Gateway: ").Append(p.Get("gateway")).Append("\n");
            sb.Append("MAC Address: ").Append(p.Mac.Replace('-', ':')).Append("\n");
            sb.Append("Printer Status: ").Append(status).Append(alert.Length > 0 ? " " + alert : "").Append("\n");
            sb.Append("</pre></body></html>\n");
            return sb.ToString();
        }

        string IndexPage()
        {
            return "<html><head><title>" + p.Name + "</title></head><body>\n<h1>" + p.Name + "</h1>\n<p>" + p.Model.Name +
                   ", firmware " + p.Firmware + "</p>\n<p><a href=\"/printerCfg.html\">Printer configuration</a></p>\n</body></html>\n";
        }
    }
}
