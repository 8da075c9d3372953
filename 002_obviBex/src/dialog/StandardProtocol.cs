using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog
{
    /// <summary>
    /// Non-standard protocol setup: the substitute characters the application sends in place of
    /// STX, ETX, ESC, ENQ, CAN, NUL and Off (ObviBexer.PCSTX ... PCOff). Each must be exactly one
    /// character. A CL4NX also gets the codes written to its SBPL settings (STXCODE ... OFFLINECODE,
    /// as CL4NXApplicationsConf sends them); other printers are set on the printer itself.
    /// </summary>
    public class StandardProtocol : Form
    {
        private static readonly string[] CODE_NAMES = { "STX", "ETX", "ESC", "ENQ", "CAN", "NULL", "OFFLINE" };
        private static readonly string[] CL4NX_KEYS = { "STXCODE", "ETXCODE", "ESCCODE", "ENQCODE", "CANCODE", "NULLCODE", "OFFLINECODE" };

        private ObviBexer printer;
        private Label lblInfo;
        private Label lblNo;
        private Label lblCode;
        private Label[] lblNames = new Label[CODE_NAMES.Length];
        private TextBox[] txtCodes = new TextBox[CODE_NAMES.Length];
        private Button btnOK;
        private Button btnCancel;

        public StandardProtocol(ObviBexer printer)
        {
            this.printer = printer;
            InitializeComponent();
            string[] values = { printer.PCSTX, printer.PCETX, printer.PCESC, printer.PCENQ, printer.PCCAN, printer.PCNUL, printer.PCOff };
            for (int i = 0; i < values.Length; i++)
                txtCodes[i].Text = values[i];
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.lblNo = new Label();
            this.lblCode = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblInfo.Location = new Point(12, 9);
            this.lblInfo.Size = new Size(300, 32);
            this.lblInfo.Text = LanguageStrings.SPAlInOneWillUseDZ;

            this.lblNo.Location = new Point(12, 46);
            this.lblNo.Size = new Size(100, 16);
            this.lblNo.Text = LanguageStrings.SPANoDZ;

            this.lblCode.Location = new Point(120, 46);
            this.lblCode.Size = new Size(190, 16);
            this.lblCode.Text = LanguageStrings.SPAProtCodeDZ;

            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblNo);
            this.Controls.Add(this.lblCode);
            for (int i = 0; i < CODE_NAMES.Length; i++)
            {
                lblNames[i] = new Label();
                lblNames[i].Location = new Point(12, 70 + i * 26);
                lblNames[i].Size = new Size(100, 20);
                lblNames[i].Text = CODE_NAMES[i];
                txtCodes[i] = new TextBox();
                txtCodes[i].Location = new Point(120, 67 + i * 26);
                txtCodes[i].Size = new Size(40, 20);
                txtCodes[i].MaxLength = 1;
                txtCodes[i].Name = "txt" + CODE_NAMES[i];
                txtCodes[i].TabIndex = i;
                this.Controls.Add(lblNames[i]);
                this.Controls.Add(txtCodes[i]);
            }

            int y = 70 + CODE_NAMES.Length * 26 + 8;
            this.btnOK.Location = new Point(156, y);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = LanguageStrings._OK;
            this.btnOK.TabIndex = CODE_NAMES.Length;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            this.btnCancel.Location = new Point(237, y);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = LanguageStrings._Cancel;
            this.btnCancel.TabIndex = CODE_NAMES.Length + 1;
            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(324, y + 35);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "StandardProtocol";
            this.Text = LanguageStrings.SPNoStProtDZ;
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (TextBox t in txtCodes)
            {
                if (t.Text.Length != 1)
                {
                    t.Focus();
                    MessageBox.Show(LanguageStrings.SPanErrorHasOccurDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            printer.PCSTX = txtCodes[0].Text;
            printer.PCETX = txtCodes[1].Text;
            printer.PCESC = txtCodes[2].Text;
            printer.PCENQ = txtCodes[3].Text;
            printer.PCCAN = txtCodes[4].Text;
            printer.PCNUL = txtCodes[5].Text;
            printer.PCOff = txtCodes[6].Text;

            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                StringBuilder settings = new StringBuilder();
                for (int i = 0; i < CL4NX_KEYS.Length; i++)
                {
                    if (i > 0)
                        settings.Append(Environment.NewLine);
                    settings.Append(CL4NX_KEYS[i] + ":" + (int)txtCodes[i].Text[0]);
                }
                CommonUtilities.SendCommand(CommonUtilities.BuildCommands(settings.ToString(), "SB"), printer);
                MessageBox.Show(LanguageStrings.SPProtSettSentDZ, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
