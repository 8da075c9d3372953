// Stand-in label printer for obviBex, on a loopback address of its own (see Printer.cs).
// Usage: mono PrinterStandIn.exe --model MODEL --ip 127.0.0.2 --state DIR [--firmware VERSION]
//        [--name NAME] [--port 9100]
// MODEL is an ObviBexer model name or its firmware code: "CT Series" (25), "GL Series" (28),
// "LM Series" (26), "MB400i" (27) or "MB200i" (16), "CL4NX Series" (1.0), "CL Series" (05.00,
// the generic SBPL printer), and also GT, S84, CG2, CG4, CZ4, GZ, DR308e, TG3, D5.
// The UDP discovery listeners also bind to 255.255.255.255 (ports 161 and 19541) to receive
// broadcasts: run it only inside a private network namespace.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace PrinterStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            Dictionary<string, string> o = new Dictionary<string, string>
            {
                { "model", "CL Series" }, { "ip", "127.0.0.2" }, { "port", "9100" }
            };
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (!args[i].StartsWith("--")) { Console.Error.WriteLine("Unexpected argument " + args[i]); return 2; }
                o[args[i].Substring(2)] = args[i + 1];
            }
            if (!o.ContainsKey("state"))
                o["state"] = Path.Combine(Path.GetTempPath(), "printer-standin-" + o["ip"]);
            string firmware;
            o.TryGetValue("firmware", out firmware);
            Printer p;
            try
            {
                p = new Printer(o["model"], o["ip"], o["state"], firmware, int.Parse(o["port"]));
            }
            catch (ArgumentException e)
            {
                Console.Error.WriteLine(e.Message);
                return 2;
            }
            if (o.ContainsKey("name")) p.Set("name", o["name"]);
            p.Start();
            Console.WriteLine("{0} \"{1}\" firmware {2} MAC {3} on {4}", p.Model.Name, p.Name, p.Firmware, p.Mac, p.Address);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
