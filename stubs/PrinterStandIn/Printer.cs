// Stand-in for a label printer on the LAN, as obviBex talks to it: the raw SBPL port (RawPort.cs),
// SNMP (Snmp.cs), the network card's UDP commands and discovery answers (Udp.cs), telnet (Telnet.cs),
// the web page (Http.cs) and FTP (Ftp.cs). One Printer is one device on an address of its own
// (127.0.0.2, 127.0.0.3, ...), so printers of different models can run side by side.
//
// Everything it answers is computed from its state, which lives in the state folder:
//   printer.state   key=value lines (model, firmware, name, addresses, status, configuration ...);
//                   edit it while the printer runs to change its condition (e.g. status.error=headopen),
//                   it is read again when it changes
//   jobs/           every SBPL job received on the raw port, one file each (job-0001.prn, ...)
//   memory/         graphics, fonts and formats stored in the printer's memory slots
//   ftp/            files received by FTP; firmware/ firmware files received on the raw port
//
// The UDP listeners that must see broadcasts (UDP 19541 and SNMP on 161) also bind to the broadcast
// address 255.255.255.255 of their port (SO_REUSEADDR, shared by all stand-ins); run the stand-in
// only inside a private network namespace
// (unshare -n sh -c 'ip link set lo up; ip route add broadcast 255.255.255.255 dev lo; ...').
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace PrinterStandIn
{
    public class Printer
    {
        public readonly Model Model;
        public readonly string StateDir;
        public readonly int RawPortNumber;
        readonly string stateFile;
        readonly Dictionary<string, string> values = new Dictionary<string, string>();
        DateTime loadedAt;
        bool batch;     // while true, Set does not write the state file (Save once at the end)
        readonly List<IService> services = new List<IService>();
        public IPAddress Address { get; private set; }

        public Printer(string model, string address, string stateDir) : this(model, address, stateDir, null, 9100) { }

        // firmware: null keeps the firmware of the state folder (or the model's default).
        public Printer(string model, string address, string stateDir, string firmware, int rawPort)
        {
            Model = Model.Find(model);
            Address = IPAddress.Parse(address);
            StateDir = stateDir;
            RawPortNumber = rawPort;
            Directory.CreateDirectory(stateDir);
            Directory.CreateDirectory(JobsDir);
            stateFile = Path.Combine(stateDir, "printer.state");
            lock (this)
            {
                Load();
                if (Get("model") != Model.Name)
                {
                    // A folder first used for another model starts over with this model's defaults.
                    values.Clear();
                    Set("model", Model.Name);
                }
                batch = true;
                if (firmware != null) Set("firmware", firmware);
                Defaults();
                Set("ip", Address.ToString());
                batch = false;
                Save();
            }
        }

        public string JobsDir { get { return Path.Combine(StateDir, "jobs"); } }

        void Defaults()
        {
            byte[] a = Address.GetAddressBytes();
            Default("firmware", Model.DefaultFirmware);
            Default("name", Model.DefaultName);
            Default("mac", Model.MacPrefix + "-" + string.Format("{0:X2}-{1:X2}-{2:X2}", a[1], a[2], a[3]));
            Default("mask", "255.0.0.0");
            Default("gateway", "0.0.0.0");
            Default("dhcp", "OFF");
            Default("status.online", "1");
            Default("status.activity", "receive");
            Default("status.error", "none");
            Default("status.nearend", "0");
            Default("status.bufferfull", "0");
            Default("status.pause", "0");
            Default("status.remaining", "0");
            Default("dpi", "203");
            Default("counter.life", "1250");
            Default("counter.head", "1250");
            Default("counter.cutter", "0");
            Default("counter.dispenser", "0");
            Default("memory.total", "1048576");
            Config.Defaults(this);
        }

        void Default(string key, string value)
        {
            if (!values.ContainsKey(key)) values[key] = value;
        }

        // ---- state -----------------------------------------------------------------------------

        public string Get(string key)
        {
            lock (this)
            {
                Reload();
                string v;
                return values.TryGetValue(key, out v) ? v : "";
            }
        }

        public int GetInt(string key)
        {
            int n;
            return int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : 0;
        }

        public void Set(string key, string value)
        {
            lock (this)
            {
                Reload();
                values[key] = value ?? "";
                if (!batch) Save();
            }
        }

        // Keys starting with prefix, in file order.
        public List<KeyValuePair<string, string>> WithPrefix(string prefix)
        {
            lock (this)
            {
                Reload();
                List<KeyValuePair<string, string>> r = new List<KeyValuePair<string, string>>();
                foreach (KeyValuePair<string, string> kv in values)
                    if (kv.Key.StartsWith(prefix, StringComparison.Ordinal)) r.Add(kv);
                return r;
            }
        }

        public string Name { get { return Get("name"); } }
        public string Firmware { get { return Get("firmware"); } }
        public string Mac { get { return Get("mac"); } }

        void Reload()
        {
            if (!batch && File.Exists(stateFile) && File.GetLastWriteTimeUtc(stateFile) != loadedAt) Load();
        }

        void Load()
        {
            values.Clear();
            if (!File.Exists(stateFile)) return;
            foreach (string line in File.ReadAllLines(stateFile, Encoding.UTF8))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1).Replace("\\n", "\n").Replace("\\r", "\r");
            }
            loadedAt = File.GetLastWriteTimeUtc(stateFile);
        }

        void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in values)
                sb.Append(kv.Key).Append('=').Append(kv.Value.Replace("\r", "\\r").Replace("\n", "\\n")).Append('\n');
            string tmp = stateFile + ".tmp";
            File.WriteAllText(tmp, sb.ToString(), new UTF8Encoding(false));
            if (File.Exists(stateFile)) File.Delete(stateFile);
            File.Move(tmp, stateFile);
            loadedAt = File.GetLastWriteTimeUtc(stateFile);
        }

        // ---- jobs ------------------------------------------------------------------------------

        // Stores one received job and returns its file.
        public string StoreJob(byte[] data)
        {
            lock (this)
            {
                int n = Directory.GetFiles(JobsDir, "job-*.prn").Length + 1;
                string file = Path.Combine(JobsDir, string.Format("job-{0:D4}.prn", n));
                File.WriteAllBytes(file, data);
                Log("job stored: " + file + " (" + data.Length + " bytes)");
                return file;
            }
        }

        // The received jobs, oldest first.
        public string[] Jobs
        {
            get
            {
                string[] files = Directory.GetFiles(JobsDir, "job-*.prn");
                Array.Sort(files, StringComparer.Ordinal);
                return files;
            }
        }

        public void Log(string text)
        {
            Console.WriteLine("[{0} {1}] {2}", Address, Model.Name, text);
        }

        // ---- services --------------------------------------------------------------------------

        // Starts every service on the printer's address. The calling thread returns at once.
        public void Start()
        {
            lock (services)
            {
                services.Add(new RawPort(this, RawPortNumber));
                services.Add(new Snmp(this));
                services.Add(new Udp(this));
                services.Add(new Telnet(this));
                services.Add(new Http(this));
                services.Add(new Ftp(this));
                foreach (IService s in services)
                {
                    try { s.Start(); }
                    catch (Exception e) { Log(s.GetType().Name + " not started: " + e.Message); }
                }
            }
            Log("listening (raw port " + RawPortNumber + "), state in " + StateDir);
        }

        public void Stop()
        {
            lock (services)
            {
                foreach (IService s in services)
                {
                    try { s.Stop(); } catch (Exception) { }
                }
                services.Clear();
            }
        }

        // Restart of the network card: a new address set by SET NETCFG takes effect.
        public void RebootNetwork()
        {
            string ip = Get("pending.ip");
            if (ip.Length > 0)
            {
                Set("ip", ip);
                Set("mask", Get("pending.mask"));
                Set("gateway", Get("pending.gateway"));
                Set("dhcp", Get("pending.dhcp"));
                Set("pending.ip", "");
            }
            IPAddress next = IPAddress.Parse(Get("ip"));
            System.Threading.ThreadPool.QueueUserWorkItem(delegate
            {
                // Let the "OK" reply leave before the sockets close.
                System.Threading.Thread.Sleep(300);
                Stop();
                Address = next;
                Start();
            });
        }

        // Restart of the printer itself (ESC A ESC RS ... ESC Z, REBOOT PRINTER): download mode ends.
        public void Restart()
        {
            Set("download", "0");
            Set("status.activity", "receive");
            Log("restarted");
        }
    }

    interface IService
    {
        void Start();
        void Stop();
    }
}
