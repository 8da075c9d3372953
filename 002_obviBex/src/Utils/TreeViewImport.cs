using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using log4net;

namespace obviBex.Utils
{
    /// <summary>
    /// Reads a profile XML file written by TreeViewExport into the printer tree. Folders are
    /// merged with existing folders of the same name; printers already in the tree are skipped.
    /// </summary>
    public class TreeViewImport
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Adds the folders and printers of file under the tree's root node and starts the status
        /// threads of the printers that have status monitoring on.
        /// </summary>
        public static void importFromXML(string file, TreeView treeView, Main main)
        {
            XmlDocument doc = new XmlDocument();
            // A missing or malformed file throws here, before the tree is touched.
            doc.Load(file);
            // The tree must already have a root node, or this indexing throws.
            TreeNode root = treeView.Nodes[0];
            // Printers are collected so their status threads start only after the whole file has
            // been added to the tree.
            List<ObviBexer> printers = new List<ObviBexer>();
            // EndUpdate sits in finally so the tree repaints even when the import throws. Nodes
            // added before the failure stay in the tree.
            treeView.BeginUpdate();
            try
            {
                importNodes(doc.DocumentElement, root, root, main, printers);
            }
            finally
            {
                treeView.EndUpdate();
            }

            // The status threads report to the main window through BeginInvoke, so at start-up
            // they are started once the window has its handle.
            if (main.IsHandleCreated)
            {
                startThreads(printers, main);
            }
            else
            {
                // The handler removes itself, so the threads are started only once, on the first
                // handle creation.
                EventHandler handler = null;
                handler = delegate(object sender, EventArgs e)
                {
                    main.HandleCreated -= handler;
                    startThreads(printers, main);
                };
                main.HandleCreated += handler;
            }
        }

        private static void startThreads(List<ObviBexer> printers, Main main)
        {
            foreach (ObviBexer printer in printers)
            {
                printer.startThread(main);
            }
        }

        /// <summary>
        /// True when a folder named name sits at tree level level anywhere under parent.
        /// </summary>
        public static bool findFolder(TreeNode parent, string name, string level)
        {
            if (parent == null)
                return false;
            foreach (TreeNode node in parent.Nodes)
            {
                if (node.ImageIndex == Main.TREENODE_FOLDER_ICON)
                {
                    if (node.Text.Equals(name) && ("" + node.Level).Equals(level))
                        return true;
                    if (findFolder(node, name, level))
                        return true;
                }
            }
            return false;
        }

        private static void importNodes(XmlElement element, TreeNode parent, TreeNode root, Main main, List<ObviBexer> printers)
        {
            // Elements other than Folder and Printer, and non-element nodes such as comments, are
            // ignored.
            foreach (XmlNode child in element.ChildNodes)
            {
                XmlElement e = child as XmlElement;
                if (e == null)
                    continue;
                if (e.Name == TreeViewExport.FOLDER_ELEMENT)
                {
                    string name = e.GetAttribute("Name");
                    TreeNode folder = null;
                    // Merging looks only at the parent's direct children and matches the name
                    // exactly, case-sensitive. The Level attribute is not consulted.
                    foreach (TreeNode node in parent.Nodes)
                    {
                        if (node.ImageIndex == Main.TREENODE_FOLDER_ICON && node.Text.Equals(name))
                        {
                            folder = node;
                            break;
                        }
                    }
                    if (folder == null)
                    {
                        folder = new TreeNode(name);
                        folder.ImageIndex = Main.TREENODE_FOLDER_ICON;
                        folder.SelectedImageIndex = Main.TREENODE_FOLDER_ICON;
                        parent.Nodes.Add(folder);
                    }
                    importNodes(e, folder, root, main, printers);
                }
                else if (e.Name == TreeViewExport.PRINTER_ELEMENT)
                {
                    ObviBexer printer = readPrinter(e);
                    // Duplicates are checked against the whole tree from the root, including
                    // printers added earlier in this file. A non-null result is the reason logged.
                    string duplicate = CommonUtilities.isTreeNodeExist(printer, root, true);
                    if (duplicate != null)
                    {
                        log.Debug("importFromXML: skipped " + printer.PsName + ": " + duplicate);
                        continue;
                    }
                    TreeNode node = main.addNewPrinterNode(printer);
                    // addNewPrinterNode resets the level; the saved place is kept.
                    printer.TreeFolder = e.HasAttribute("TreeFolder") ? e.GetAttribute("TreeFolder") : parent.Text;
                    // Without saved attributes, the folder and level default to the node the
                    // printer is being placed under.
                    printer.FolderLevel = e.HasAttribute("FolderLevel") ? e.GetAttribute("FolderLevel") : "" + parent.Level;
                    // Placement follows the nesting in the XML, not the TreeFolder attribute.
                    parent.Nodes.Add(node);
                    printers.Add(printer);
                }
            }
        }

        /// <summary>
        /// A missing attribute leaves the ObviBexer default in place.
        /// </summary>
        private static ObviBexer readPrinter(XmlElement e)
        {
            ObviBexer p = new ObviBexer();
            p.PsName = text(e, "PsName", p.PsName);
            p.PsType = text(e, "PsType", p.PsType);
            p.Model = text(e, "Model", p.Model);
            p.InterfaceType = text(e, "InterfaceType", p.InterfaceType);
            p.IpAddr = text(e, "IpAddr", p.IpAddr);
            p.MacAddr = text(e, "MacAddr", p.MacAddr);
            p.Port = text(e, "Port", p.Port);
            p.FirmwareVersion = text(e, "FirmwareVersion", p.FirmwareVersion);
            p.StatusType = text(e, "StatusType", p.StatusType);
            p.StatusMonitoring = flag(e, "StatusMonitoring", p.StatusMonitoring);
            p.RemoteStatusMonitor = flag(e, "RemoteStatusMonitor", p.RemoteStatusMonitor);
            p.CheckFWVersion = flag(e, "CheckFWVersion", p.CheckFWVersion);
            p.Protocol = text(e, "Protocol", p.Protocol);
            p.StandardProtocol = flag(e, "StandardProtocol", p.StandardProtocol);
            p.PCSTX = text(e, "PCSTX", p.PCSTX);
            p.PCETX = text(e, "PCETX", p.PCETX);
            p.PCESC = text(e, "PCESC", p.PCESC);
            p.PCENQ = text(e, "PCENQ", p.PCENQ);
            p.PCCAN = text(e, "PCCAN", p.PCCAN);
            p.PCNUL = text(e, "PCNUL", p.PCNUL);
            p.PCOff = text(e, "PCOff", p.PCOff);

            // Takes the first child element with that name; any further ones are ignored.
            XmlElement se = e[TreeViewExport.SERIAL_ELEMENT];
            if (se != null)
            {
                SerialCommSetting s = new SerialCommSetting();
                s.PortName = text(se, "PortName", s.PortName);
                s.BitPerSecond = text(se, "BitPerSecond", s.BitPerSecond);
                s.DataBits = text(se, "DataBits", s.DataBits);
                s.Parity = text(se, "Parity", s.Parity);
                s.StopBits = text(se, "StopBits", s.StopBits);
                s.timeout = text(se, "Timeout", s.timeout);
                if (se.HasAttribute("FlowControl"))
                    s.flowControl = (Handshake)Enum.Parse(typeof(Handshake), se.GetAttribute("FlowControl"), true);
                p.SerialCommSetting = s;
            }
            return p;
        }

        private static string text(XmlElement e, string name, string defaultValue)
        {
            return e.HasAttribute(name) ? e.GetAttribute(name) : defaultValue;
        }

        /// <summary>
        /// A missing or unparsable value keeps the default. Parsing ignores case, so both "True"
        /// and "true" are read.
        /// </summary>
        private static bool flag(XmlElement e, string name, bool defaultValue)
        {
            bool value;
            if (e.HasAttribute(name) && Boolean.TryParse(e.GetAttribute(name), out value))
                return value;
            return defaultValue;
        }
    }
}
