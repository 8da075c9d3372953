// Stand-in for a TH2-series printer on loopback: the Ralnevan file-transfer device (Device.cs) and,
// with --udp, the answer to the UDP network scan and to the print-server search (Responder.cs).
// Usage: mono RalnevanDevice.exe [--ip 127.0.0.1] [--port 9100] [--root DIR] [--capacity BYTES]
//        [--user NAME] [--udp] [--name "TH2 Series"] [--type TYPE] [--mac 00:80:92:12:34:56]
// --udp binds UDP port 19541 on all addresses: run it only inside a private network namespace.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace RalnevanDevice
{
    static class Program
    {
        static void Main(string[] args)
        {
            Dictionary<string, string> o = new Dictionary<string, string>
            {
                { "ip", "127.0.0.1" }, { "port", "9100" }, { "root", Path.Combine(Path.GetTempPath(), "ralnevan-device") },
                { "capacity", "8000000" }, { "user", "user" }, { "name", "TH2 Series" }, { "type", "TH2" }, { "mac", "00:80:92:12:34:56" }
            };
            bool udp = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--udp") udp = true;
                else if (args[i].StartsWith("--") && i + 1 < args.Length) o[args[i].Substring(2)] = args[++i];
            }
            IPAddress ip = IPAddress.Parse(o["ip"]);
            if (udp)
                new Thread(() => new Responder(ip, o["name"], o["type"], o["mac"]).Serve()) { IsBackground = true }.Start();
            new Device(o["root"], long.Parse(o["capacity"]), o["user"]).Serve(ip, int.Parse(o["port"]));
        }
    }
}
