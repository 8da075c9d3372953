using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Xml;
using log4net;

namespace obviBex
{
    /// <summary>
    /// A printer's configuration saved to an XML file and read back. The file keeps the model,
    /// the configuration reply as read (ConfigurationGetter) and, for the reader, the decoded
    /// settings:
    /// &lt;PrinterProfile&gt;&lt;Model name="S84 Series"/&gt;&lt;Reply data="02 00 ... 03"/&gt;
    /// &lt;Setting name="PrintSpeed" value="..."/&gt;...&lt;/PrinterProfile&gt;.
    /// getCmd turns the saved reply back into the command that sets the same configuration.
    /// </summary>
    class PrinterProfile
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The printer the profile was read from or is applied to.
        /// </summary>
        public ObviBexer printer;

        private string model = "";
        private string[] reply = null;
        private ConfigDict configDict = null;

        // CL4NX sections that are copied to another printer. The interface sections (IR, IB, IL,
        // II, IU, IW, IE) hold each printer's own addresses and are left out.
        private static readonly string[] CL4NX_SECTIONS = { "SB", "SZ", "SI", "SD", "ST", "CB", "IF" };
        private static readonly string[] CL4NX_IDENTIFIERS = { "CB", "II", "IR", "IL", "IU", "IW", "IB", "IE", "IF", "SB", "SZ", "SI", "SD", "ST" };

        /// <summary>
        /// Reads the printer's configuration now, for writeToFile.
        /// </summary>
        public PrinterProfile(ObviBexer printer)
        {
            this.printer = printer;
            this.model = printer.Model;
            ConfigurationGetter getter = new ConfigurationGetter(printer);
            this.reply = getter.Reply;
            this.configDict = getter.ConfigDict;
        }

        /// <summary>
        /// Loads a profile file for applying to printer. A file that cannot be read is logged and
        /// leaves the profile empty, so getCmd gives "".
        /// </summary>
        public PrinterProfile(ObviBexer printer, string file)
        {
            this.printer = printer;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(file);
                XmlElement modelNode = (XmlElement)doc.SelectSingleNode("/PrinterProfile/Model");
                XmlElement replyNode = (XmlElement)doc.SelectSingleNode("/PrinterProfile/Reply");
                if (modelNode != null)
                {
                    model = modelNode.GetAttribute("name");
                }
                if (replyNode != null)
                {
                    string data = replyNode.GetAttribute("data").Trim();
                    reply = data.Length == 0 ? null : data.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
            catch (Exception e)
            {
                log.Error("Failed to read printer profile " + file + " : " + e);
            }
        }

        /// <summary>
        /// Writes the profile. False when the printer gave no configuration or the file could not
        /// be written (logged).
        /// </summary>
        public bool writeToFile(string file)
        {
            if (reply == null || !ConfigurationGetter.hasFrame(reply))
            {
                log.Error("No configuration read from " + printer.PsName + "; profile not saved.");
                return false;
            }
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                using (XmlWriter writer = XmlWriter.Create(file, settings))
                {
                    writer.WriteStartElement("PrinterProfile");
                    writer.WriteStartElement("Model");
                    writer.WriteAttributeString("name", model);
                    writer.WriteEndElement();
                    writer.WriteStartElement("Printer");
                    writer.WriteAttributeString("name", printer.PsName);
                    writer.WriteEndElement();
                    writer.WriteStartElement("Reply");
                    writer.WriteAttributeString("data", string.Join(" ", reply));
                    writer.WriteEndElement();
                    if (configDict != null)
                    {
                        foreach (PropertyInfo p in configDict.GetType().GetProperties())
                        {
                            if (p.PropertyType != typeof(string) || !p.CanRead)
                            {
                                continue;
                            }
                            string value = (string)p.GetValue(configDict, null);
                            if (value == null)
                            {
                                continue;
                            }
                            writer.WriteStartElement("Setting");
                            writer.WriteAttributeString("name", p.Name);
                            writer.WriteAttributeString("value", value);
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();
                }
                return true;
            }
            catch (Exception e)
            {
                log.Error("Failed to write printer profile " + file + " : " + e);
                return false;
            }
        }

        /// <summary>
        /// The command that sets the saved configuration, for CommonUtilities.setPGCommand.
        /// PG models: ESC A ESC P G, the reply's bytes between STX and ETX (the PG layout), ESC Z.
        /// CL4NX: one DC2 "PA" block (CommonUtilities.BuildCommands) per copied section.
        /// "" when nothing was loaded.
        /// </summary>
        public string getCmd()
        {
            if (reply == null || !ConfigurationGetter.hasFrame(reply))
            {
                log.Error("Printer profile holds no configuration.");
                return "";
            }
            string body = CTOnboardLAN.GetText(reply);
            if (model.Equals(ObviBexer.CL4NXSeries))
            {
                return getCL4NXCmd(body);
            }
            return "" + (char)0x1B + "A" + (char)0x1B + "PG" + body + (char)0x1B + "Z";
        }

        /// <summary>
        /// Groups the KEY:VALUE lines of a CL4NX reply by section, the way CL4NXConfigDict reads
        /// them ("x,SB,STDCODE:1" opens section SB), and builds the set command of each copied
        /// section.
        /// </summary>
        private static string getCL4NXCmd(string text)
        {
            Dictionary<string, StringBuilder> sections = new Dictionary<string, StringBuilder>();
            string section = "";
            foreach (string raw in text.Replace("\r", "").Split('\n'))
            {
                int colon = raw.IndexOf(':');
                if (colon < 0)
                {
                    continue;
                }
                string key = raw.Substring(0, colon);
                string value = raw.Substring(colon + 1);
                if (key.Contains(","))
                {
                    section = "";
                    foreach (string id in CL4NX_IDENTIFIERS)
                    {
                        if (key.Contains("," + id + ","))
                        {
                            section = id;
                            break;
                        }
                    }
                    key = key.Substring(key.LastIndexOf(',') + 1);
                }
                if (Array.IndexOf(CL4NX_SECTIONS, section) < 0)
                {
                    continue;
                }
                if (!sections.ContainsKey(section))
                {
                    sections[section] = new StringBuilder();
                }
                if (sections[section].Length > 0)
                {
                    sections[section].Append(Environment.NewLine);
                }
                sections[section].Append(key + ":" + value);
            }

            StringBuilder cmd = new StringBuilder();
            foreach (KeyValuePair<string, StringBuilder> entry in sections)
            {
                cmd.Append(CommonUtilities.BuildCommands(entry.Value.ToString(), entry.Key));
            }
            return cmd.ToString();
        }
    }
}
