/*
 * Builds a catalogue of the .ttf files under a font folder and its subfolders, keyed by the full
 * name each file declares, and shares it through one static instance. GetInstance1 and
 * GetInstance3 replace that instance. getFontMap and getFontFolder read it, and build the
 * system-font catalogue first if neither has been called. ReadFullName takes each name from the
 * file's TrueType 'name' table, reading big-endian fields with ReadUInt16 and ReadUInt32. When no
 * name can be read, the file name is used instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace obviBex.Utils
{
    /// <summary>
    /// Catalogue of the TrueType fonts in one folder: the system font folder (GetInstance3) or a
    /// folder chosen by the user (GetInstance1). getFontMap maps each font's full name (for
    /// example "DejaVu Sans Bold") to its file; getFontFolder is the folder the catalogue was
    /// built from, which FontDownloadCommand reads the font files from.
    /// </summary>
    public class FontUtil
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static FontUtil instance;

        private string fontFolder;
        private Dictionary<string, string> fontMap = new Dictionary<string, string>();

        private FontUtil(string folder)
        {
            // The folder is kept even when it is missing, so getFontFolder still returns it while
            // the map stays empty.
            fontFolder = folder;
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return;
            }
            string[] files;
            try
            {
                files = Directory.GetFiles(folder, "*.*", SearchOption.AllDirectories);
            }
            catch (Exception ex)
            {
                log.Warn("FontUtil: cannot list " + folder + ": " + ex.Message);
                return;
            }
            // Sorting makes the result repeatable. When two files give the same name, the one
            // whose path sorts first (ignoring case) keeps it, because later duplicates are
            // skipped below.
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
            {
                if (!file.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                string name = ReadFullName(file);
                if (name == null)
                {
                    name = Path.GetFileNameWithoutExtension(file);
                }
                if (!fontMap.ContainsKey(name))
                {
                    fontMap.Add(name, file);
                }
            }
        }

        /// <summary>
        /// Fonts of a folder chosen by the user.
        /// </summary>
        public static FontUtil GetInstance1(string fontLocation)
        {
            instance = new FontUtil(fontLocation);
            return instance;
        }

        /// <summary>
        /// Fonts installed on this machine (the Windows Fonts folder, /usr/share/fonts elsewhere).
        /// </summary>
        public static FontUtil GetInstance3()
        {
            // When the platform reports no font folder, or one that does not exist, the usual
            // Linux location is used.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                folder = "/usr/share/fonts";
            }
            instance = new FontUtil(folder);
            return instance;
        }

        private static FontUtil Current
        {
            get
            {
                if (instance == null)
                {
                    // The system catalogue is built only when nothing has been built yet, so a
                    // later GetInstance1 call still replaces it.
                    GetInstance3();
                }
                return instance;
            }
        }

        public static Dictionary<string, string> getFontMap()
        {
            // The dictionary itself is returned, not a copy. Changes a caller makes show in every
            // later call until the instance is replaced.
            return Current.fontMap;
        }

        public static string getFontFolder()
        {
            return Current.fontFolder;
        }

        /// <summary>
        /// Full font name (name ID 4) from the TrueType 'name' table, or null.
        /// </summary>
        private static string ReadFullName(string file)
        {
            try
            {
                using (BinaryReader r = new BinaryReader(File.OpenRead(file)))
                {
                    // numTables sits at byte 4 of the offset table. The table directory starts at
                    // byte 12, and each 16-byte record holds tag, checksum, offset and length;
                    // only the tag and offset are kept.
                    r.BaseStream.Seek(4, SeekOrigin.Begin);
                    int numTables = ReadUInt16(r);
                    r.BaseStream.Seek(12, SeekOrigin.Begin);
                    long nameOffset = -1;
                    for (int i = 0; i < numTables; i++)
                    {
                        string tag = Encoding.ASCII.GetString(r.ReadBytes(4));
                        r.ReadBytes(4);
                        long offset = ReadUInt32(r);
                        r.ReadBytes(4);
                        if (tag == "name")
                        {
                            nameOffset = offset;
                            break;
                        }
                    }
                    if (nameOffset == -1)
                    {
                        return null;
                    }
                    // Skips the name table's 2-byte format field. count and stringOffset follow,
                    // and the 12-byte name records start right after them.
                    r.BaseStream.Seek(nameOffset + 2, SeekOrigin.Begin);
                    int count = ReadUInt16(r);
                    int stringOffset = ReadUInt16(r);
                    string macName = null;
                    for (int i = 0; i < count; i++)
                    {
                        int platform = ReadUInt16(r);
                        int encoding = ReadUInt16(r);
                        int language = ReadUInt16(r);
                        int nameId = ReadUInt16(r);
                        int length = ReadUInt16(r);
                        int offset = ReadUInt16(r);
                        if (nameId != 4)
                        {
                            continue;
                        }
                        // The position is saved and restored so the loop carries on with the next
                        // record after jumping into the string storage.
                        long back = r.BaseStream.Position;
                        r.BaseStream.Seek(nameOffset + stringOffset + offset, SeekOrigin.Begin);
                        byte[] data = r.ReadBytes(length);
                        r.BaseStream.Seek(back, SeekOrigin.Begin);
                        // A Windows-platform record in US English (0x409) wins at once and is
                        // decoded as UTF-16 big-endian. Otherwise the first Macintosh record, read
                        // as ASCII, is returned, or null if neither exists.
                        if (platform == 3 && language == 0x409)
                        {
                            return Encoding.BigEndianUnicode.GetString(data).Trim();
                        }
                        if (platform == 1 && macName == null)
                        {
                            macName = Encoding.ASCII.GetString(data).Trim();
                        }
                    }
                    return macName;
                }
            }
            catch (Exception ex)
            {
                // A truncated file ends here: ReadBytes returns fewer bytes than asked, and the
                // indexing in ReadUInt16 or ReadUInt32 then throws. The caller falls back to the
                // file name.
                log.Warn("FontUtil: cannot read " + file + ": " + ex.Message);
                return null;
            }
        }

        private static int ReadUInt16(BinaryReader r)
        {
            byte[] b = r.ReadBytes(2);
            // Big-endian, for example bytes 0x01 0x2C give 256 + 44 = 300.
            return (b[0] << 8) | b[1];
        }

        private static long ReadUInt32(BinaryReader r)
        {
            byte[] b = r.ReadBytes(4);
            // Each byte is widened to long before shifting, so a top byte of 0x80 or more gives a
            // positive offset rather than a negative int.
            return ((long)b[0] << 24) | ((long)b[1] << 16) | ((long)b[2] << 8) | b[3];
        }
    }
}
