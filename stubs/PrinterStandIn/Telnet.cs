// Stand-in for the network card's telnet interface (TCP 23), plain NVT text, no option negotiation
// (obviBex's TelnetHelper refuses every option):
// - GL cards (dialog/AssignIP/GLWirelessHelper.cs): "login: " (root or guest, empty password),
//   prompt "root> " / "guest> "; "list stored ifc" lists the wireless interface as "name = value"
//   lines after a "WLAN:" line; "store ifc <n> wlan <name> <value>" (root) changes one setting;
// - Silex cards (dialog/AssignIP/SilexConfig.cs): "login: " root, then numbered menus whose last
//   line ends in "99)? ": the main menu holds "Configure Wireless Lan"; its menu lists
//   "n : Name : value" lines (SSID, Channel, Network Authentication) and the WEP (4) and WPA (5)
//   submenus; choosing a value item asks "...)? " and shows the menu again; "99" backs out, and
//   leaving the wireless menu offers "2 : Save and Exit", which stores the changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PrinterStandIn
{
    class Telnet : IService
    {
        public const int PORT = 23;
        readonly Printer p;
        TcpListener listener;

        // The GL card's wireless profiles: "store ifc n wlan profile <index>" stores the name.
        static readonly string[] Profiles = { "802.11b only", "mixed 802.11b,g", "mixed 802.11b,g w/o 5.5, 11 Mbps", "802.11g only",
                                              "test 802.11g only", "802.11b only w/o 5.5, 11 Mbps", "mixed 802.11b, g with 5.5, 11 Mbps" };

        public Telnet(Printer p) { this.p = p; }

        public void Start()
        {
            if (p.Model.Nic != Nic.GL && p.Model.Nic != Nic.Silex) return;
            Defaults();
            listener = new TcpListener(p.Address, PORT);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            if (listener != null) listener.Stop();
        }

        void Defaults()
        {
            if (p.Model.Nic == Nic.GL && p.Get("gl.ifnum").Length == 0)
            {
                string[] d = { "ifnum=2", "ssid=default", "antenna=Primary", "pmm=Off", "defkey=0", "opts=intnl", "profile=mixed 802.11b,g",
                               "auth=Open", "wpa=disable", "encryption=TKIP", "eap=None", "user=", "country=US", "txpwr=100",
                               "key1=", "key2=", "key3=", "key4=", "passphrase=", "pass=" };
                foreach (string kv in d) p.Set("gl." + kv.Substring(0, kv.IndexOf('=')), kv.Substring(kv.IndexOf('=') + 1));
            }
            if (p.Model.Nic == Nic.Silex && p.Get("sx.ssid").Length == 0)
            {
                string[] d = { "ssid=SILEX", "channel=11", "auth=Open System", "usewep=DISABLE", "keyindex=1", "keysize=64bit",
                               "wepkey1=", "wepkey2=", "wepkey3=", "wepkey4=", "x802=DISABLE", "x802mode=LEAP", "x802user=", "x802pass=",
                               "x802wep=NO", "x802aironet=NO", "x802enc=WEP", "wpamode=PSK", "wpaenc=TKIP", "wpauser=", "wpapsk=" };
                foreach (string kv in d) p.Set("sx." + kv.Substring(0, kv.IndexOf('=')), kv.Substring(kv.IndexOf('=') + 1));
            }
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

        class Conn
        {
            readonly Stream s;
            readonly StringBuilder line = new StringBuilder();
            public Conn(Stream s) { this.s = s; }

            public void Write(string text)
            {
                byte[] b = Encoding.ASCII.GetBytes(text);
                s.Write(b, 0, b.Length);
            }

            // One line without CR LF (telnet commands skipped), or null at the end.
            public string ReadLine()
            {
                while (true)
                {
                    int c = s.ReadByte();
                    if (c < 0) return null;
                    // After 255, a second 255 is dropped here. Under the telnet protocol that pair
                    // stands for one data byte 255. A subnegotiation after 255 250 is not skipped
                    // either, so its bytes end up in the line.
                    if (c == 255)
                    {
                        int cmd = s.ReadByte();
                        if (cmd >= 251 && cmd <= 254) s.ReadByte();
                        continue;
                    }
                    if (c == '\n')
                    {
                        string r = line.ToString().TrimEnd('\r', '\0');
                        line.Length = 0;
                        return r;
                    }
                    line.Append((char)c);
                }
            }
        }

        void Session(TcpClient client)
        {
            using (client)
            {
                try
                {
                    Conn c = new Conn(client.GetStream());
                    c.Write("\r\n" + p.Name + " network interface\r\n\r\n");
                    string user = Login(c);
                    if (user == null) return;
                    if (p.Model.Nic == Nic.GL) GlShell(c, user);
                    else SilexMenus(c);
                }
                catch (Exception e)
                {
                    if (!(e is IOException || e is SocketException || e is ObjectDisposedException)) p.Log("telnet: " + e);
                }
            }
        }

        string Login(Conn c)
        {
            while (true)
            {
                c.Write("login: ");
                string user = c.ReadLine();
                if (user == null) return null;
                c.Write("Password:");
                string pass = c.ReadLine();
                if (pass == null) return null;
                user = user.Trim();
                if (pass.Length == 0 && (user == "root" || (user == "guest" && p.Model.Nic == Nic.GL))) return user;
                c.Write("\r\nLogin incorrect\r\n");
            }
        }

        // ---- GL shell ---------------------------------------------------------------------------

        void GlShell(Conn c, string user)
        {
            string prompt = "\r\n" + user + "> ";
            c.Write(prompt);
            if (user == "root")
            {
                // The root login shows its prompt a second time (GLWirelessHelper reads it twice).
                Thread.Sleep(200);
                c.Write(prompt);
            }
            string line;
            while ((line = c.ReadLine()) != null)
            {
                string cmd = line.Trim();
                if (cmd == "exit" || cmd == "quit" || cmd == "logout") return;
                if (cmd == "list stored ifc") c.Write(GlList());
                else if (cmd.StartsWith("store ifc "))
                {
                    if (user != "root") c.Write("\r\nPermission denied\r\n");
                    else c.Write(GlStore(cmd.Substring(10)));
                }
                else if (cmd.Length > 0) c.Write("\r\nUnknown command: " + cmd + "\r\n");
                c.Write(prompt);
            }
        }

        string GlList()
        {
            StringBuilder sb = new StringBuilder("\r\n");
            sb.Append("Interface 1:\r\n  type = ethernet\r\n");
            sb.Append("Interface ").Append(p.Get("gl.ifnum")).Append(":\r\n");
            sb.Append("WLAN:\r\n");
            sb.Append("  ifnum = ").Append(p.Get("gl.ifnum")).Append("\r\n");
            foreach (string k in new[] { "ssid", "antenna", "pmm", "opts", "profile", "auth", "defkey", "txpwr", "wpa", "encryption", "eap", "user", "country" })
            {
                string v = p.Get("gl." + k);
                if (k == "defkey" && v == "0") v = "encryption disabled";
                sb.Append("  ").Append(k).Append(" = ").Append(v).Append("\r\n");
            }
            // WEP keys are not shown, only their length (as zero bytes).
            for (int i = 1; i <= 4; i++)
            {
                int n = p.Get("gl.key" + i).Length / 2;
                sb.Append("  key ").Append(i).Append(" = ").Append(n == 0 ? "" : string.Join(" ", new string[n]).Replace(" ", "00 ") + "00").Append("\r\n");
            }
            return sb.ToString();
        }

        string GlStore(string rest)
        {
            // "<n> wlan <name> <value>"; the key name takes a number: "key 1 <hex>".
            string[] w = rest.Split(new[] { ' ' }, 4);
            if (w.Length < 3 || w[1] != "wlan" || w[0] != p.Get("gl.ifnum")) return "\r\nInvalid interface\r\n";
            string name = w[2];
            string value = w.Length > 3 ? w[3] : "";
            if (name == "key")
            {
                string[] kv = value.Split(new[] { ' ' }, 2);
                name = "key" + kv[0];
                value = kv.Length > 1 ? kv[1] : "";
            }
            else if (name == "cipher") name = "encryption";
            else if (name == "profile")
            {
                int i;
                if (!int.TryParse(value, out i) || i < 0 || i >= Profiles.Length) return "\r\nInvalid profile\r\n";
                value = Profiles[i];
            }
            else if (name == "wpa") value = value.ToLowerInvariant();
            p.Set("gl." + name, value);
            p.Log("wireless setting " + name + " stored");
            return "\r\nOK\r\n";
        }

        // ---- Silex menus ------------------------------------------------------------------------

        const string MenuEnd = "Enter number (1-99)? ";

        class Item
        {
            public string Number, Name, Key, Prompt;
            public string[] Choices;     // answered by number (1 = first)
            public bool Quoted, Hidden;  // value shown in quotes; value not shown
            public string Sub;           // opens this submenu
        }

        static Item V(string n, string name, string key, string prompt, params string[] choices)
        {
            return new Item { Number = n, Name = name, Key = key, Prompt = prompt, Choices = choices.Length > 0 ? choices : null };
        }

        static readonly Dictionary<string, Item[]> Menus = new Dictionary<string, Item[]>
        {
            { "main", new[] { new Item { Number = "1", Name = "Configure Wireless Lan", Sub = "wlan" },
                              new Item { Number = "2", Name = "LAN Configuration" }, new Item { Number = "3", Name = "TCP/IP Configuration" } } },
            { "wlan", new[] { new Item { Number = "1", Name = "SSID", Key = "ssid", Prompt = "SSID (1-32 characters)? ", Quoted = true },
                              V("2", "Channel", "channel", "Channel (1-14)? "),
                              V("3", "Network Authentication", "auth", null, "Open System", "Shared Key", "WPA"),
                              new Item { Number = "4", Name = "WEP Configuration", Sub = "wep" },
                              new Item { Number = "5", Name = "WPA Configuration", Sub = "wpa" } } },
            { "wep", new[] { V("1", "Use WEP", "usewep", null, "DISABLE", "ENABLE"),
                             V("2", "Key Index", "keyindex", "Key Index (1-4)? "),
                             V("3", "Key Size", "keysize", null, "64bit", "128bit"),
                             new Item { Number = "4", Name = "WEP Key 1", Key = "wepkey1", Prompt = "WEP Key 1 (10 or 26 hex digits)? ", Hidden = true },
                             new Item { Number = "5", Name = "WEP Key 2", Key = "wepkey2", Prompt = "WEP Key 2 (10 or 26 hex digits)? ", Hidden = true },
                             new Item { Number = "6", Name = "WEP Key 3", Key = "wepkey3", Prompt = "WEP Key 3 (10 or 26 hex digits)? ", Hidden = true },
                             new Item { Number = "7", Name = "WEP Key 4", Key = "wepkey4", Prompt = "WEP Key 4 (10 or 26 hex digits)? ", Hidden = true },
                             new Item { Number = "8", Name = "802.1x Configuration", Sub = "x802" } } },
            { "x802", new[] { V("1", "802.1x Authentication", "x802", null, "DISABLE", "ENABLE"),
                              V("2", "Authentication Mode", "x802mode", null, "LEAP", "EAP-TLS"),
                              new Item { Number = "3", Name = "User Name", Key = "x802user", Prompt = "User Name (1-32 characters)? ", Quoted = true },
                              new Item { Number = "4", Name = "Password", Key = "x802pass", Prompt = "Password (1-32 characters)? ", Hidden = true },
                              V("5", "Provide WEP Key", "x802wep", null, "NO", "YES"),
                              V("6", "Aironet Extensions", "x802aironet", null, "NO", "YES"),
                              V("7", "Extension Encryption Mode", "x802enc", null, "WEP", "CKIP", "CKIP+MIC") } },
            // The WPA menu names its entries only; their values are listed in submenu 4.
            { "wpa", new[] { new Item { Number = "1", Name = "WPA Mode", Key = "wpamode", Choices = new[] { "PSK", "802.1x" }, Hidden = true },
                             new Item { Number = "2", Name = "Encryption", Key = "wpaenc", Choices = new[] { "TKIP", "AES" }, Hidden = true },
                             new Item { Number = "3", Name = "Pre-Shared Key", Sub = "psk" },
                             new Item { Number = "4", Name = "WPA Settings", Sub = "wpa802" } } },
            { "psk", new[] { new Item { Number = "1", Name = "Pre-Shared Key", Key = "wpapsk", Prompt = "Pre-Shared Key (8-63 characters)? ", Hidden = true } } },
            { "wpa802", new[] { V("1", "WPA Mode", "wpamode", null, "PSK", "802.1x"),
                                new Item { Number = "2", Name = "User Name", Key = "wpauser", Prompt = "User Name (1-32 characters)? ", Quoted = true },
                                V("3", "Encryption", "wpaenc", null, "TKIP", "AES") } },
            { "save", new[] { new Item { Number = "1", Name = "Exit without Saving" }, new Item { Number = "2", Name = "Save and Exit" } } },
        };

        static readonly Dictionary<string, string> Parents = new Dictionary<string, string>
        {
            { "wlan", "save" }, { "wep", "wlan" }, { "x802", "wep" }, { "wpa", "wlan" }, { "psk", "wpa" }, { "wpa802", "wpa" }, { "save", "wlan" }
        };

        void SilexMenus(Conn c)
        {
            // Changes are kept for the session and stored by "Save and Exit".
            Dictionary<string, string> edit = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> kv in p.WithPrefix("sx.")) edit[kv.Key.Substring(3)] = kv.Value;
            string menu = "main";
            c.Write(Show(menu, edit));
            string line;
            while ((line = c.ReadLine()) != null)
            {
                string n = line.Trim();
                if (n == "99")
                {
                    if (menu == "main") { c.Write("\r\nBye\r\n"); return; }
                    menu = Parents[menu];
                    c.Write(Show(menu, edit));
                    continue;
                }
                Item item = Array.Find(Menus[menu], x => x.Number == n);
                if (item == null) { c.Write(Show(menu, edit)); continue; }
                if (menu == "save")
                {
                    if (n == "2")
                    {
                        foreach (KeyValuePair<string, string> kv in edit) p.Set("sx." + kv.Key, kv.Value);
                        p.Log("wireless settings saved");
                    }
                    else
                    {
                        edit.Clear();
                        foreach (KeyValuePair<string, string> kv in p.WithPrefix("sx.")) edit[kv.Key.Substring(3)] = kv.Value;
                    }
                    menu = "main";
                    c.Write(Show(menu, edit));
                    continue;
                }
                if (item.Sub != null)
                {
                    menu = item.Sub;
                    c.Write(Show(menu, edit));
                    continue;
                }
                if (item.Key == null) { c.Write(Show(menu, edit)); continue; }
                c.Write("\r\n" + (item.Prompt ?? ChoicePrompt(item)));
                string value = c.ReadLine();
                if (value == null) return;
                value = value.Trim();
                if (item.Choices != null)
                {
                    int i;
                    if (int.TryParse(value, out i) && i >= 1 && i <= item.Choices.Length) edit[item.Key] = item.Choices[i - 1];
                }
                else edit[item.Key] = item.Quoted ? value.Trim('"') : value;
                c.Write(Show(menu, edit));
            }
        }

        static string ChoicePrompt(Item item)
        {
            StringBuilder sb = new StringBuilder(item.Name + " (");
            for (int i = 0; i < item.Choices.Length; i++) sb.Append(i > 0 ? " " : "").Append(i + 1).Append('=').Append(item.Choices[i]);
            return sb.Append(")? ").ToString();
        }

        static string Show(string menu, Dictionary<string, string> edit)
        {
            StringBuilder sb = new StringBuilder("\r\n");
            foreach (Item i in Menus[menu])
            {
                sb.Append(' ').Append(i.Number).Append(" : ").Append(i.Name);
                if (i.Key != null && !i.Hidden)
                {
                    string v;
                    edit.TryGetValue(i.Key, out v);
                    sb.Append(" : ").Append(i.Quoted ? "\"" + v + "\"" : v);
                }
                sb.Append("\r\n");
            }
            sb.Append(" 99 : ").Append(menu == "save" ? "Return" : "Exit").Append("\r\n");
            sb.Append(MenuEnd);
            return sb.ToString();
        }
    }
}
