// Stand-in for the printer's memory slots (internal flash, cards): the graphics and fonts stored by
// ESC A ESC FD (100-byte header, then the STX-framed body), listed by SOH "FG" and the acquire
// request STX "0" ETX, counted by SOH "EB"; and the CL4NX files of DC2 "DE" / "DF" / "DH".
// Kept under <state>/memory/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PrinterStandIn
{
    class Memory
    {
        public const int HEADER = 100;
        readonly Printer p;

        public Memory(Printer p) { this.p = p; }

        string SlotDir(char slot)
        {
            string d = Path.Combine(p.StateDir, "memory", "slot-" + slot);
            Directory.CreateDirectory(d);
            return d;
        }

        static string Id(byte[] header)
        {
            return header[0].ToString("X2") + header[1].ToString("X2");
        }

        public static string IdOfDigits(string twoDigits)
        {
            return ((byte)twoDigits[0]).ToString("X2") + ((byte)twoDigits[1]).ToString("X2");
        }

        // The stored headers of a slot, in ID order.
        public List<byte[]> Headers(char slot)
        {
            List<byte[]> r = new List<byte[]>();
            string[] files = Directory.GetFiles(SlotDir(slot), "*.hdr");
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string f in files) r.Add(File.ReadAllBytes(f));
            return r;
        }

        public bool Exists(char slot, byte[] header)
        {
            return File.Exists(Path.Combine(SlotDir(slot), Id(header) + ".hdr"));
        }

        public bool Exists(char slot, string id)
        {
            return File.Exists(Path.Combine(SlotDir(slot), id + ".hdr"));
        }

        public void Store(char slot, byte[] header, byte[] body)
        {
            string d = SlotDir(slot);
            File.WriteAllBytes(Path.Combine(d, Id(header) + ".hdr"), header);
            File.WriteAllBytes(Path.Combine(d, Id(header) + ".dat"), body ?? new byte[0]);
            p.Log("memory slot " + slot + ": stored " + Id(header) + " (" + (body == null ? 0 : body.Length) + " bytes)");
        }

        public bool Delete(char slot, string id)
        {
            string h = Path.Combine(SlotDir(slot), id + ".hdr");
            if (!File.Exists(h)) return false;
            File.Delete(h);
            File.Delete(Path.Combine(SlotDir(slot), id + ".dat"));
            return true;
        }

        public void Clear(char slot)
        {
            foreach (string f in Directory.GetFiles(SlotDir(slot))) File.Delete(f);
        }

        // Bytes used by fonts (kind marker 2 or 3) or by graphics (the others) of a slot.
        public long Used(char slot, bool fonts)
        {
            long n = 0;
            foreach (string f in Directory.GetFiles(SlotDir(slot), "*.hdr"))
            {
                byte[] h = File.ReadAllBytes(f);
                bool font = h.Length > 3 && (h[3] == 2 || h[3] == 3);
                if (font == fonts) n += new FileInfo(Path.ChangeExtension(f, ".dat")).Length;
            }
            return n;
        }

        // ---- card files (ESC CC n, ESC PI / GT) ----------------------------------------------------

        string CardDir(char card)
        {
            string d = Path.Combine(p.StateDir, "memory", "card-" + card);
            Directory.CreateDirectory(d);
            return d;
        }

        public void StoreCardFile(char card, string name, byte[] data, int start, int count)
        {
            if (count < 0) return;
            byte[] b = new byte[count];
            Array.Copy(data, start, b, 0, count);
            File.WriteAllBytes(Path.Combine(CardDir(card), name), b);
            p.Log("card " + card + ": stored " + name + " (" + count + " bytes)");
        }

        public void DeleteCardFiles(char card, string type, string id)
        {
            foreach (string f in Directory.GetFiles(CardDir(card), type + (id ?? "") + "*")) File.Delete(f);
        }

        public void ClearCard(char card)
        {
            foreach (string f in Directory.GetFiles(CardDir(card))) File.Delete(f);
            p.Log("card " + card + " formatted");
        }

        // ---- CL4NX files (kind 0 graphics, 1 fonts, 2 formats) ---------------------------------

        string NxDir(string kind)
        {
            string d = Path.Combine(p.StateDir, "memory", "nx-" + kind);
            Directory.CreateDirectory(d);
            return d;
        }

        public List<string> NxNames(string kind)
        {
            List<string> r = new List<string>();
            foreach (string f in Directory.GetFiles(NxDir(kind))) r.Add(Path.GetFileName(f));
            r.Sort(StringComparer.Ordinal);
            return r;
        }

        public bool NxStore(string kind, string name, byte[] data)
        {
            string f = Path.Combine(NxDir(kind), Path.GetFileName(name));
            if (File.Exists(f)) return false;
            File.WriteAllBytes(f, data);
            p.Log("CL4NX " + kind + ": stored " + name + " (" + data.Length + " bytes)");
            return true;
        }

        public void NxDelete(string kind, string name)
        {
            if (name == null)
            {
                foreach (string f in Directory.GetFiles(NxDir(kind))) File.Delete(f);
                return;
            }
            string path = Path.Combine(NxDir(kind), Path.GetFileName(name));
            if (File.Exists(path)) File.Delete(path);
        }

        public long NxUsed()
        {
            long n = 0;
            foreach (string k in new[] { "0", "1", "2" })
                foreach (string f in Directory.GetFiles(NxDir(k))) n += new FileInfo(f).Length;
            return n;
        }
    }
}
