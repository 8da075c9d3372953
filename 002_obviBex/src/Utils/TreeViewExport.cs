using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace obviBex.Utils
{
    /// <summary>
    /// Writes the printer tree to a profile XML file: the folders nested as in the tree, and for
    /// each printer its settings. TreeViewImport reads the same format back.
    /// </summary>
    public class TreeViewExport
    {
        public const string ROOT_ELEMENT = "Profile";
        public const string FOLDER_ELEMENT = "Folder";
        public const string PRINTER_ELEMENT = "Printer";
        public const string SERIAL_ELEMENT = "SerialCommSetting";

        /// <summary>
        /// Writes every node under the tree's root node (Nodes[0]) to file.
        /// </summary>
        public static void exportToXml(TreeView treeView, string file)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // UTF-8 without a byte order mark.
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(file, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(ROOT_ELEMENT);
                // An empty tree still produces a valid file: an empty Profile element.
                if (treeView.Nodes.Count > 0)
                {
                    // Only the children of the first root node are written. The root node itself
                    // is not written, and neither are any other top-level nodes.
                    exportNodes(writer, treeView.Nodes[0]);
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        private static void exportNodes(XmlWriter writer, TreeNode parent)
        {
            // A node that is neither a printer nor a folder is skipped together with everything
            // under it.
            foreach (TreeNode node in parent.Nodes)
            {
                // The Tag is checked before the icon, so a printer node is always written as a
                // Printer, whatever its icon.
                ObviBexer printer = node.Tag as ObviBexer;
                if (printer != null)
                {
                    exportPrinter(writer, printer);
                }
                else if (node.ImageIndex == Main.TREENODE_FOLDER_ICON)
                {
                    writer.WriteStartElement(FOLDER_ELEMENT);
                    writer.WriteAttributeString("Name", node.Text);
                    // Level is the TreeNode depth: a folder directly under the root node is level
                    // 1.
                    writer.WriteAttributeString("Level", "" + node.Level);
                    exportNodes(writer, node);
                    writer.WriteEndElement();
                }
            }
        }

        private static void exportPrinter(XmlWriter writer, ObviBexer p)
        {
            writer.WriteStartElement(PRINTER_ELEMENT);
            writer.WriteAttributeString("PsName", p.PsName);
            writer.WriteAttributeString("PsType", p.PsType);
            writer.WriteAttributeString("Model", p.Model);
            writer.WriteAttributeString("InterfaceType", p.InterfaceType);
            writer.WriteAttributeString("IpAddr", p.IpAddr);
            writer.WriteAttributeString("MacAddr", p.MacAddr);
            writer.WriteAttributeString("Port", p.Port);
            writer.WriteAttributeString("FirmwareVersion", p.FirmwareVersion);
            writer.WriteAttributeString("TreeFolder", p.TreeFolder);
            writer.WriteAttributeString("FolderLevel", p.FolderLevel);
            writer.WriteAttributeString("StatusType", p.StatusType);
            // bool.ToString writes "True" or "False", which Boolean.TryParse in TreeViewImport
            // reads back.
            writer.WriteAttributeString("StatusMonitoring", p.StatusMonitoring.ToString());
            writer.WriteAttributeString("RemoteStatusMonitor", p.RemoteStatusMonitor.ToString());
            writer.WriteAttributeString("CheckFWVersion", p.CheckFWVersion.ToString());
            writer.WriteAttributeString("Protocol", p.Protocol);
            writer.WriteAttributeString("StandardProtocol", p.StandardProtocol.ToString());
            writer.WriteAttributeString("PCSTX", p.PCSTX);
            writer.WriteAttributeString("PCETX", p.PCETX);
            writer.WriteAttributeString("PCESC", p.PCESC);
            writer.WriteAttributeString("PCENQ", p.PCENQ);
            writer.WriteAttributeString("PCCAN", p.PCCAN);
            writer.WriteAttributeString("PCNUL", p.PCNUL);
            writer.WriteAttributeString("PCOff", p.PCOff);
            // The serial settings are nested inside the Printer element, and only when the printer
            // has them.
            SerialCommSetting s = p.SerialCommSetting;
            if (s != null)
            {
                writer.WriteStartElement(SERIAL_ELEMENT);
                writer.WriteAttributeString("PortName", s.PortName);
                writer.WriteAttributeString("BitPerSecond", s.BitPerSecond);
                writer.WriteAttributeString("DataBits", s.DataBits);
                writer.WriteAttributeString("Parity", s.Parity);
                writer.WriteAttributeString("StopBits", s.StopBits);
                writer.WriteAttributeString("Timeout", s.timeout);
                // Written as the Handshake enum name; TreeViewImport parses it back by name,
                // ignoring case.
                writer.WriteAttributeString("FlowControl", s.flowControl.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }
}
