// Stand-in for the servers obviBex talks to, on loopback, their received data under the state folder:
//  - the remote status monitor's web service (com/brireren/dev/Reference.cs, AIOTWebService), at
//    App.config's address http://127.0.0.1:8080/AIOTWebService.asmx: answers the SOAP call
//    InsertPrinterValues, appends each call's values to DIR/webservice/InsertPrinterValues.txt and
//    answers true when the call named the printer (MAC address and model), false otherwise;
//  - the update site Help > Check for Update asks (a host name, Main.UpdateAndToolbar.cs), as the HTTP proxy
//    127.0.0.1:3128 (http_proxy): serves the file the URL names from DIR/update-site/ (404 when absent),
//    e.g. DIR/update-site/aiot_ver.txt holding a version;
//  - the mail server of the status alerts: SMTP on 127.0.0.1:25, each message stored as a file in
//    DIR/mailbox/.
// Usage: mono ServerStandIn.exe --state DIR [--ip 127.0.0.1]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace ServerStandIn
{
    public static class Program
    {
        static int Main(string[] args)
        {
            Dictionary<string, string> o = new Dictionary<string, string>
            {
                { "ip", "127.0.0.1" }, { "state", Path.Combine(Path.GetTempPath(), "server-standin") }
            };
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (!args[i].StartsWith("--")) { Console.Error.WriteLine("Unexpected argument " + args[i]); return 2; }
                o[args[i].Substring(2)] = args[i + 1];
            }
            string ip = o["ip"], service = Dir(o["state"], "webservice"), site = Dir(o["state"], "update-site"), mailbox = Dir(o["state"], "mailbox");

            Listener.Http(ip, 8080, (request, body) => request.Split(' ')[1] == "/AIOTWebService.asmx" ? InsertPrinterValues(body, service) : null);
            Listener.Http(ip, 3128, (request, body) =>
            {
                string file = Path.Combine(site, Path.GetFileName(Uri.UnescapeDataString(new Uri(new Uri("http://update-site/"), request.Split(' ')[1]).AbsolutePath)));
                return File.Exists(file) ? Tuple.Create("text/plain", File.ReadAllText(file)) : null;
            });
            Listener.Smtp(ip, 25, mailbox);
            Console.WriteLine("Web service http://{0}:8080/AIOTWebService.asmx -> {1}; update site (proxy {0}:3128) <- {2}; SMTP {0}:25 -> {3}",
                ip, service, site, mailbox);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static string Dir(string state, string name)
        {
            return Directory.CreateDirectory(Path.Combine(state, name)).FullName;
        }

        /// <summary>Records the values of one InsertPrinterValues call and gives the SOAP answer;
        /// null (404) for another call.</summary>
        public static Tuple<string, string> InsertPrinterValues(string body, string folder)
        {
            XNamespace ns = "http://codeproject.com/webservices/";
            XElement call = XDocument.Parse(body).Descendants(ns + "InsertPrinterValues").FirstOrDefault();
            if (call == null) return null;
            bool result = call.Elements().Any(e => e.Name.LocalName == "MacAddress" && e.Value.Trim().Length > 0)
                       && call.Elements().Any(e => e.Name.LocalName == "PrinterModel" && e.Value.Trim().Length > 0);
            lock (folder)
                File.AppendAllText(Path.Combine(folder, "InsertPrinterValues.txt"), DateTime.Now.ToString("s") + "\t" +
                    string.Join("\t", call.Elements().Select(e => e.Name.LocalName + "=" + e.Value.Trim())) + "\tresult=" + result.ToString().ToLower() + "\n");
            return Tuple.Create("text/xml; charset=utf-8",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                "<InsertPrinterValuesResponse xmlns=\"" + ns + "\"><InsertPrinterValuesResult>" + result.ToString().ToLower() +
                "</InsertPrinterValuesResult></InsertPrinterValuesResponse></soap:Body></soap:Envelope>");
        }
    }
}
