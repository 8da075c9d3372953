using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using log4net;
using obviBex.dialog;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

namespace obviBex
{
    /// <summary>
    /// Add-printer dialog for a LAN, serial, parallel or USB printer. The printer is asked for its
    /// firmware version (ENQ SOH "SB"/"SY" through CommonUtilities) on a worker thread; its model
    /// comes from the reply. A printer that does not answer can still be added as Unknown, without
    /// firmware check and status monitoring. The printer goes to the tree through
    /// Main.addNewPrinter.
    /// </summary>
    public class AddPrinter : Form
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Starts of the words of USB printer device names and the model each stands for. Checked
        /// in order, so longer names come before their prefixes (e.g. "CL4NX" before "CL4").
        /// </summary>
        private static readonly string[][] UsbModelNames = {
            new string[] { "CL4NX", ObviBexer.CL4NXSeries }, new string[] { "CL6NX", ObviBexer.CL4NXSeries },
            new string[] { "S84-EX", ObviBexer.S84EXSeries }, new string[] { "S84EX", ObviBexer.S84EXSeries },
            new string[] { "S86-EX", ObviBexer.S86EXSeries }, new string[] { "S86EX", ObviBexer.S86EXSeries },
            new string[] { "M84PRO", ObviBexer.M84PROSeries }, new string[] { "M84", ObviBexer.M84xxSESeries },
            new string[] { "M-10E", ObviBexer.M10ESeries }, new string[] { "M10E", ObviBexer.M10ESeries },
            new string[] { "M5900", ObviBexer.M59Series }, new string[] { "S84", ObviBexer.S84Series },
            new string[] { "CL6", ObviBexer.CL6Series }, new string[] { "CL4", ObviBexer.CLSERIES },
            new string[] { "LE8", ObviBexer.LE8Series }, new string[] { "CG2", ObviBexer.CG2Series },
            new string[] { "CG4", ObviBexer.CG4Series }, new string[] { "CZ4", ObviBexer.CZ4Series },
            new string[] { "CW4", ObviBexer.CW4Series }, new string[] { "HR2", ObviBexer.HR2Series },
            new string[] { "CT4", ObviBexer.CTSeries }, new string[] { "CT", ObviBexer.CTSeries },
            new string[] { "GL4", ObviBexer.GLSeries }, new string[] { "GT4", ObviBexer.GTSeries },
            new string[] { "GY412", ObviBexer.GY412 }, new string[] { "GZ", ObviBexer.GZSeries },
            new string[] { "LT408", ObviBexer.LTSeries }, new string[] { "LM", ObviBexer.LMSeries },
            new string[] { "DR308", ObviBexer.DR308e }, new string[] { "TG3", ObviBexer.TG3Series },
            new string[] { "D5", ObviBexer.D5Series }, new string[] { "TH2", ObviBexer.TH2Series },
            new string[] { "MB200", ObviBexer.MB200I }, new string[] { "MB400", ObviBexer.MB400I },
            new string[] { "MB410", ObviBexer.MB410I } };

        private const string LAN = "LAN INTERFACE";
        private const string SERIAL = "SERIAL INTERFACE";
        private const string PARALLEL = "PARALLEL INTERFACE";
        private const string USB = "USB INTERFACE";

        private Main main;
        private UsbInfo[] usbDevices = new UsbInfo[0];

        private RadioButton rbLAN, rbSerial, rbParallel, rbUSB;
        private Panel pnlLAN, pnlSerial, pnlParallel, pnlUSB;
        private TextBox txtName, txtIP, txtPort;
        private ComboBox cbCOM, cbBps, cbDataBits, cbParity, cbStopBits, cbLPT, cbUSB;
        private CheckBox chkTH2;
        private Button btnAdd, btnCancel;

        /// <summary>Called back on the UI thread when a detection ends.</summary>
        public DelegateUpdateAddButton m_DelegateUpdateAddButton;

        private ObviBexer detected;
        private string failText;

        public AddPrinter(Main main)
        {
            this.main = main;
            InitializeComponent();
            m_DelegateUpdateAddButton = new DelegateUpdateAddButton(OnDetectDone);
            foreach (string port in SerialPort.GetPortNames())
                cbCOM.Items.Add(port);
            if (cbCOM.Items.Count == 0)
                cbCOM.Items.Add("COM1");
            cbCOM.SelectedIndex = 0;
            try
            {
                usbDevices = USBHelper.GetActiveDeviceNames() ?? new UsbInfo[0];
            }
            catch (Exception ex)
            {
                log.Debug("AddPrinter: USB device list: " + ex.Message);
            }
            foreach (UsbInfo usb in usbDevices)
                cbUSB.Items.Add(usb.Name);
            if (cbUSB.Items.Count > 0)
                cbUSB.SelectedIndex = 0;
            rbLAN.Checked = true;
        }

        /// <summary>
        /// Model of a USB printer from its device name (e.g. "SATO CL4NX 305dpi [USB001]" gives
        /// CL4NX Series); Unknown when no known model name is in it.
        /// </summary>
        public static string GetGenericModel(string usbDeviceName)
        {
            if (String.IsNullOrEmpty(usbDeviceName))
                return ObviBexer.UNKNOWN;
            string[] words = CommonUtilities.GetFirstPart(usbDeviceName, '[').ToUpper().Split(' ');
            foreach (string[] entry in UsbModelNames)
            {
                foreach (string word in words)
                {
                    if (word.StartsWith(entry[0]))
                        return entry[1];
                }
            }
            return ObviBexer.UNKNOWN;
        }

        /// <summary>Model from a firmware version through ObviBexer.ModelByVersion (longest code first).</summary>
        private static string ModelFromVersion(string version)
        {
            string model = ObviBexer.UNKNOWN;
            int best = 0;
            foreach (KeyValuePair<string, string> kv in ObviBexer.ModelByVersion)
            {
                if (version.StartsWith(kv.Key) && kv.Key.Length > best)
                {
                    best = kv.Key.Length;
                    model = kv.Value;
                }
            }
            return model;
        }

        private void Interface_CheckedChanged(object sender, EventArgs e)
        {
            pnlLAN.Visible = rbLAN.Checked;
            pnlSerial.Visible = rbSerial.Checked;
            pnlParallel.Visible = rbParallel.Checked;
            pnlUSB.Visible = rbUSB.Checked;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show(rbLAN.Checked ? LanguageStrings.AddPrinter_ProvidePrnNameIP : LanguageStrings.AddPrinter_ProvidePrnName,
                    LanguageStrings.AddPrinter_Alert, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (main.CheckNameExist(name))
            {
                MessageBox.Show(LanguageStrings.AddPrinter_SameName + name + LanguageStrings.Main_Already_exist,
                    LanguageStrings.AddPrinter_Alert, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ObviBexer printer = new ObviBexer();
            printer.PsName = name;
            if (rbLAN.Checked)
            {
                IPAddress ip;
                int port;
                string ipText = txtIP.Text.Trim();
                if (!IPAddress.TryParse(ipText, out ip) || ip.AddressFamily != AddressFamily.InterNetwork || ipText.Split('.').Length != 4)
                {
                    MessageBox.Show(ipText.Length == 0 ? LanguageStrings.AddPrinter_ProvidePrnNameIP : LanguageStrings.AddPrinter_DetectIPFail, LanguageStrings.AddPrinter_Alert, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (!int.TryParse(txtPort.Text.Trim(), out port) || port <= 0 || port > 65535)
                {
                    MessageBox.Show(LanguageStrings.AddPrinter_DetectIPFail, LanguageStrings.AddPrinter_Alert, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                printer.InterfaceType = LAN;
                printer.IpAddr = ip.ToString();
                printer.Port = port.ToString();
            }
            else if (rbSerial.Checked)
            {
                string com = cbCOM.Text.Trim();
                if (com.Length == 0)
                {
                    MessageBox.Show(LanguageStrings.SetSerialComm_InvalidPortNum, LanguageStrings.AddPrinter_Alert, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                SerialCommSetting scomm = new SerialCommSetting();
                scomm.PortName = com;
                scomm.BitPerSecond = cbBps.Text;
                scomm.DataBits = cbDataBits.Text;
                scomm.Parity = cbParity.Text;
                scomm.StopBits = cbStopBits.Text;
                printer.InterfaceType = SERIAL;
                printer.SerialCommSetting = scomm;
                printer.Port = com;
                if (chkTH2.Checked)
                {
                    // A TH2 on a COM port does not answer SBPL queries; it is added the way auto
                    // discovery adds one (CommonUtilities.getDiscoverUSBPrinters).
                    printer.Model = ObviBexer.TH2Series;
                    printer.PsType = ObviBexer.TH2Series;
                    printer.FirmwareVersion = "40.00.01.00A";
                    detected = printer;
                    failText = null;
                    OnDetectDone(true);
                    return;
                }
            }
            else if (rbParallel.Checked)
            {
                printer.InterfaceType = PARALLEL;
                printer.Port = (cbLPT.SelectedIndex + 1).ToString();
            }
            else
            {
                if (cbUSB.SelectedIndex < 0)
                {
                    MessageBox.Show(LanguageStrings.AddPRPlsSelectUSBPRDZ, LanguageStrings.AddPrinter_Alert, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                UsbInfo usb = usbDevices[cbUSB.SelectedIndex];
                printer.InterfaceType = USB;
                printer.Port = usb.PortID;
                printer.Model = GetGenericModel(usb.Name);
                printer.PsType = printer.Model;
            }

            // The query can take seconds (TCP connect, serial timeouts), so it runs off the UI
            // thread; the dialog waits with its buttons off.
            btnAdd.Enabled = false;
            Cursor = Cursors.WaitCursor;
            Thread t = new Thread(DetectPrinter);
            t.IsBackground = true;
            t.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            t.Start(printer);
        }

        /// <summary>Worker: asks the printer for its firmware version and model.</summary>
        private void DetectPrinter(object state)
        {
            ObviBexer printer = (ObviBexer)state;
            string name = printer.PsName;
            string model = printer.Model;
            string version = "";
            failText = null;
            try
            {
                if (printer.InterfaceType == LAN)
                {
                    ObviBexer reply = CommonUtilities.getFirmwareVersion(printer.IpAddr, int.Parse(printer.Port));
                    if (String.IsNullOrEmpty(reply.FirmwareVersion))
                        reply = CommonUtilities.getFirmwareVersionDC2(printer.IpAddr, int.Parse(printer.Port));
                    version = reply.FirmwareVersion ?? "";
                    model = reply.Model;
                    if (version.Length == 0)
                        failText = LanguageStrings.AddPrinter_FailtoConnect;
                    else
                    {
                        string mac = CommonUtilities.getMACAddress(printer.IpAddr);
                        if (!String.IsNullOrEmpty(mac) && mac != "00-00-00-00-00-00")
                            printer.MacAddr = mac;
                    }
                }
                else if (printer.InterfaceType == USB)
                {
                    ObviBexer reply = CommonUtilities.GetUSBPrinterFW(printer);
                    version = reply.FirmwareVersion ?? "";
                    model = reply.Model;
                    if (version.Length == 0)
                        failText = LanguageStrings.AddPrinter_GetDataFail;
                }
                else
                {
                    ObviBexer reply = CommonUtilities.DetectPrinterAgain(printer);
                    version = reply.FirmwareVersion ?? "";
                    model = reply.Model;
                    if (version.Length == 0)
                        failText = printer.InterfaceType == PARALLEL ? LanguageStrings.AddPrinter_GetLPTDataFail : LanguageStrings.AddPrinter_FailtoRead;
                }
            }
            catch (Exception ex)
            {
                log.Error("AddPrinter(DetectPrinter): " + ex.Message);
                version = "";
                if (printer.InterfaceType == LAN)
                    failText = LanguageStrings.AddPrinter_FailtoConnect;
                else if (printer.InterfaceType == USB)
                    failText = LanguageStrings.AddPrinter_GetDataFail;
                else
                    failText = printer.InterfaceType == PARALLEL ? LanguageStrings.AddPrinter_GetLPTDataFail : LanguageStrings.AddPrinter_FailtoRead;
            }

            // The replies' parsers may rename the printer; the user's name stays.
            printer.PsName = name;
            printer.FirmwareVersion = version;
            if (version.Length > 0 && (String.IsNullOrEmpty(model) || model == ObviBexer.UNKNOWN))
                model = ModelFromVersion(version);
            printer.Model = String.IsNullOrEmpty(model) ? ObviBexer.UNKNOWN : model;
            printer.PsType = printer.Model;
            detected = printer;
            try
            {
                BeginInvoke(m_DelegateUpdateAddButton, new object[] { true });
            }
            catch (InvalidOperationException)
            {
                // The dialog was closed meanwhile.
            }
        }

        /// <summary>UI thread: adds the detected printer (asking first when it did not answer).</summary>
        private void OnDetectDone(bool flag)
        {
            Cursor = Cursors.Default;
            btnAdd.Enabled = flag;
            ObviBexer printer = detected;
            detected = null;
            if (printer == null)
                return;

            if (failText != null)
            {
                if (MessageBox.Show(failText + Environment.NewLine + LanguageStrings.AddPrinter_AddPrnQ, LanguageStrings.AddPrinter_Alert,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                printer.Model = ObviBexer.UNKNOWN;
                printer.PsType = ObviBexer.UNKNOWN;
                printer.FirmwareVersion = "";
                printer.CheckFWVersion = false;
                printer.StatusMonitoring = false;
            }

            try
            {
                main.addNewPrinter(printer);
            }
            catch (Exception ex)
            {
                log.Error("AddPrinter(addNewPrinter): " + ex.Message);
                MessageBox.Show(LanguageStrings.AddPrinter_Exception + ": " + ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show(LanguageStrings.AddPrinter_ContAddQ, LanguageStrings.AddPrinter_AddNewPrinter,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                txtName.Text = "";
                txtIP.Text = "";
                txtName.Focus();
            }
            else
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private static ComboBox AddCombo(Control parent, string label, int row, string[] items, int selected)
        {
            Label lbl = new Label();
            lbl.Location = new System.Drawing.Point(8, 8 + row * 28);
            lbl.Size = new System.Drawing.Size(130, 18);
            lbl.Text = label;
            ComboBox cb = new ComboBox();
            cb.Location = new System.Drawing.Point(144, 5 + row * 28);
            cb.Size = new System.Drawing.Size(160, 21);
            cb.DropDownStyle = items == null ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (items != null)
            {
                cb.Items.AddRange(items);
                cb.SelectedIndex = selected;
            }
            parent.Controls.Add(lbl);
            parent.Controls.Add(cb);
            return cb;
        }

        private static TextBox AddText(Control parent, string label, int row)
        {
            Label lbl = new Label();
            lbl.Location = new System.Drawing.Point(8, 8 + row * 28);
            lbl.Size = new System.Drawing.Size(130, 18);
            lbl.Text = label;
            TextBox txt = new TextBox();
            txt.Location = new System.Drawing.Point(144, 5 + row * 28);
            txt.Size = new System.Drawing.Size(160, 20);
            parent.Controls.Add(lbl);
            parent.Controls.Add(txt);
            return txt;
        }

        private Panel NewPanel()
        {
            Panel p = new Panel();
            p.Location = new System.Drawing.Point(12, 120);
            p.Size = new System.Drawing.Size(320, 172);
            p.Visible = false;
            Controls.Add(p);
            return p;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            GroupBox grpIF = new GroupBox();
            grpIF.Location = new System.Drawing.Point(12, 8);
            grpIF.Size = new System.Drawing.Size(320, 72);
            grpIF.Text = LanguageStrings.AddPrinter_Interface;
            rbLAN = new RadioButton();
            rbSerial = new RadioButton();
            rbParallel = new RadioButton();
            rbUSB = new RadioButton();
            RadioButton[] rbs = { rbLAN, rbSerial, rbParallel, rbUSB };
            string[] texts = { LanguageStrings.AddPrinter_LANWireless, LanguageStrings.AddPrinter_SerialComm,
                               LanguageStrings.AddPrinter_ParlPort, LanguageStrings.ADDUSBPrinterDZ };
            for (int i = 0; i < rbs.Length; i++)
            {
                rbs[i].Location = new System.Drawing.Point(10 + (i % 2) * 150, 18 + (i / 2) * 24);
                rbs[i].Size = new System.Drawing.Size(145, 20);
                rbs[i].Text = texts[i];
                rbs[i].CheckedChanged += new EventHandler(Interface_CheckedChanged);
                grpIF.Controls.Add(rbs[i]);
            }
            Controls.Add(grpIF);

            Panel pnlName = NewPanel();
            pnlName.Top = 86;
            pnlName.Height = 30;
            pnlName.Visible = true;
            txtName = AddText(pnlName, LanguageStrings.Main_PrinterName, 0);

            pnlLAN = NewPanel();
            txtIP = AddText(pnlLAN, LanguageStrings.Main_IPAddress, 0);
            txtPort = AddText(pnlLAN, LanguageStrings.CTCIportsDZ, 1);
            txtPort.Text = "9100";

            pnlSerial = NewPanel();
            cbCOM = AddCombo(pnlSerial, LanguageStrings.AddPrinter_SelSerialPort, 0, null, 0);
            cbBps = AddCombo(pnlSerial, LanguageStrings.SetSerialComm_Bps, 1,
                new string[] { "2400", "4800", "9600", "19200", "38400", "57600", "115200" }, 2);
            cbDataBits = AddCombo(pnlSerial, LanguageStrings.SetSerialComm_DataBits, 2, new string[] { "7", "8" }, 1);
            cbParity = AddCombo(pnlSerial, LanguageStrings.CTInterfaceConf_Parity, 3, new string[] { "None", "Odd", "Even" }, 0);
            cbStopBits = AddCombo(pnlSerial, LanguageStrings.SetSerialComm_StopBits, 4, new string[] { "1", "2" }, 0);
            chkTH2 = new CheckBox();
            chkTH2.Location = new System.Drawing.Point(8, 5 + 5 * 28);
            chkTH2.Size = new System.Drawing.Size(296, 20);
            chkTH2.Text = LanguageStrings.ADDPrTH2WithComDZ;
            pnlSerial.Controls.Add(chkTH2);

            pnlParallel = NewPanel();
            cbLPT = AddCombo(pnlParallel, LanguageStrings.AddPrinter_SelLPTPort, 0, new string[] { "LPT1", "LPT2", "LPT3" }, 0);
            Label lblDip = new Label();
            lblDip.Location = new System.Drawing.Point(8, 36);
            lblDip.Size = new System.Drawing.Size(300, 60);
            lblDip.Text = LanguageStrings.AddPrinter_Dip4MultiBuffer;
            pnlParallel.Controls.Add(lblDip);

            pnlUSB = NewPanel();
            cbUSB = AddCombo(pnlUSB, LanguageStrings.AddPRPlsSelectUSBPRDZ, 0, new string[0], -1);
            cbUSB.Width = 300;
            cbUSB.Left = 8;
            cbUSB.Top = 28;

            btnAdd = new Button();
            btnAdd.Location = new System.Drawing.Point(176, 300);
            btnAdd.Size = new System.Drawing.Size(75, 23);
            btnAdd.Text = LanguageStrings.Main_AddPrinter;
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnCancel = new Button();
            btnCancel.Location = new System.Drawing.Point(257, 300);
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.Text = LanguageStrings._Cancel;
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnAdd);
            Controls.Add(btnCancel);

            AcceptButton = btnAdd;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(344, 335);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = LanguageStrings.AddPrinter_AddNewPrinter;
            ResumeLayout(false);
        }
    }
}
