// Stand-in printer models: which reply layouts and which network card a label printer of each
// obviBex model family has. The model names and firmware codes are those of ObviBexer
// (ObviBexer.ModelByVersion); the layouts are the ones obviBex's own decoders read
// (VersionDict, GTVersionDict, MBVersionDict, StatusRequestDict, GTStatusDict, MBStatusDict).
using System;
using System.Collections.Generic;

namespace PrinterStandIn
{
    // Reply layout of the version request ENQ SOH "SB".
    public enum VersionLayout
    {
        Os,     // VersionDict: Os 11, firmware 9, interface 10, font 10, font download 10 characters
        Gt,     // GTVersionDict: firmware 16, font 8 characters, 61 bytes in all
        Mb,     // MBVersionDict
        Nx      // CL4NX: VersionDict layout; its model is told by DC2 "PC"
    }

    // Network card: decides the discovery answers, the MAC prefix and the telnet dialect.
    public enum Nic
    {
        Telrivia,   // MAC 00-19-98, answers the "\x01LA" broadcast (TELRIVIALanFinder)
        Silex,      // MAC 00-80-92, UDP command frames (SilexLanFinder, UDPNetCfg), telnet menus (SilexConfig)
        GL,         // MAC 00-08-96, SNMP discovery (SATOGLFinder), telnet shell (GLWirelessHelper), printerCfg.html, FTP
        MB          // MAC 00-10-C6
    }

    public class Model
    {
        public string Name;         // ObviBexer model name, e.g. "CT Series"
        public string Code;         // ObviBexer.ModelByVersion key, e.g. "25"
        public VersionLayout Layout;
        public Nic Nic;
        public string DefaultName;  // printer name shown by discovery

        public string MacPrefix
        {
            get
            {
                switch (Nic)
                {
                    case Nic.Telrivia: return "00-19-98";
                    case Nic.GL: return "00-08-96";
                    case Nic.MB: return "00-10-C6";
                    default: return "00-80-92";
                }
            }
        }

        // A firmware version of the form obviBex shows: the code, then dotted numeric parts, 11
        // characters ("25.00.03.00", the four parts FWDownload's version checks read); CL4NX
        // firmware is "1.0.x".
        public string DefaultFirmware
        {
            get
            {
                if (Layout == VersionLayout.Nx) return Code + ".2";
                return Code.Length == 2 ? Code + ".00.03.00" : Code + ".01.02";
            }
        }

        static readonly List<Model> all = new List<Model>();

        static void Add(string name, string code, VersionLayout layout, Nic nic, string defaultName)
        {
            all.Add(new Model { Name = name, Code = code, Layout = layout, Nic = nic, DefaultName = defaultName });
        }

        static Model()
        {
            // The six families the README names first, then the other ObviBexer.ModelByVersion codes.
            Add("CT Series", "25", VersionLayout.Os, Nic.Telrivia, "CT Series");
            Add("GL Series", "28", VersionLayout.Gt, Nic.GL, "GL408e");
            Add("LM Series", "26", VersionLayout.Os, Nic.Silex, "LM408e");
            Add("MB400i", "27", VersionLayout.Mb, Nic.MB, "MB400i");
            Add("MB200i", "16", VersionLayout.Mb, Nic.MB, "MB200i");
            Add("CL4NX Series", "1.0", VersionLayout.Nx, Nic.Telrivia, "CL4NX");
            Add("CL Series", "05.00", VersionLayout.Os, Nic.Silex, "CL408e");
            Add("GT Series", "13", VersionLayout.Gt, Nic.Silex, "GT408");
            Add("S84 Series", "17", VersionLayout.Gt, Nic.Silex, "S84");
            Add("CG2 Series", "32", VersionLayout.Os, Nic.Telrivia, "CG2 Series");
            Add("CG4 Series", "39", VersionLayout.Os, Nic.Telrivia, "CG4 Series");
            Add("CZ4 Series", "60", VersionLayout.Os, Nic.Telrivia, "CZ4 Series");
            Add("GZ Series", "05.G0", VersionLayout.Os, Nic.Silex, "GZ408e");
            Add("DR308e", "30", VersionLayout.Gt, Nic.Silex, "DR308e");
            Add("TG3 Series", "34", VersionLayout.Gt, Nic.Silex, "TG308");
            Add("D5 Series", "15", VersionLayout.Os, Nic.Silex, "D503");
        }

        public static IEnumerable<Model> All { get { return all; } }

        // By ObviBexer name ("CT Series"), short name ("CT", "cl4nx", "MB400i") or firmware code ("25").
        public static Model Find(string text)
        {
            string t = text.Trim().ToLowerInvariant();
            foreach (Model m in all)
                if (m.Name.ToLowerInvariant() == t || m.Code.ToLowerInvariant() == t) return m;
            foreach (Model m in all)
                if (m.Name.ToLowerInvariant().Replace(" series", "") == t) return m;
            throw new ArgumentException("Unknown model \"" + text + "\"; known: " +
                string.Join(", ", new List<Model>(all).ConvertAll(m => m.Name + " (" + m.Code + ")").ToArray()));
        }
    }
}
