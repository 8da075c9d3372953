/*
 * Fills a two-column read-only list with the memory slots the printer's model offers and what each
 * can hold, taking the slot lists from NXFormatDownload by model name. Card slots come first, then
 * the logo slots, and a single not-supported row appears when neither list yields a row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using obviBex.APICommand.FontCommands;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog
{
    /// <summary>
    /// Which memory slots the printer's model offers and what each can store: BMP, PCX and SATO
    /// graphics and formats on the memory card slots, logos (FD command) in the internal flash.
    /// The lists are the ones the download dialogs use (NXFormatDownload.getRegCardSlots/FD).
    /// </summary>
    public class MemorySlotInfo : Form
    {
        private ListView listView;
        private Button btnClose;

        public MemorySlotInfo(ObviBexer printer)
        {
            InitializeComponent();
            // Trimmed before the lookups, so a padded model string still matches.
            string model = printer.Model.Trim();
            this.Text = LanguageStrings.MSITitleDZ + " - " + model;
            // Headers are set here because InitializeComponent created both columns with empty
            // text.
            listView.Columns[0].Text = LanguageStrings.GraphicsDownload_MemorySlot;
            listView.Columns[1].Text = LanguageStrings.GraphicsDownload_GraphicType;
            btnClose.Text = LanguageStrings.CTInterfaceConf_Close;

            string[] slots = NXFormatDownload.getRegCardSlots(model);
            if (slots != null)
            {
                foreach (string slot in slots)
                {
                    // A slot marked not supported gets an empty type column; any other slot lists
                    // all four storable types.
                    string types = slot.Equals(FontMemory.NOT_SUPPORTED) ? "" :
                        LanguageStrings.MSIBPpipyDZ + ", " + LanguageStrings.MSIPcxpipyDZ + ", " + LanguageStrings.MSISATOgraphicsgigyDZ + ", " + LanguageStrings.MFormat_Format;
                    AddRow(SlotText(slot), types);
                }
            }
            string[] fdSlots = NXFormatDownload.getRegCardSlotsFD(model);
            if (fdSlots != null)
            {
                foreach (string slot in fdSlots)
                {
                    AddRow(SlotText(slot), LanguageStrings.MSILOGOFDDZ);
                }
            }
            // Also covers both lookups returning null or empty arrays.
            if (listView.Items.Count == 0)
            {
                AddRow(LanguageStrings.MSINotSupportedDZ, "");
            }
        }

        private static string SlotText(string slot)
        {
            if (slot.Equals(FontMemory.INTERNAL_FLASH))
            {
                return LanguageStrings.MSIInternalFlashDZ;
            }
            if (slot.Equals(FontMemory.CARTRIDGE_MEMORY))
            {
                return LanguageStrings.MSICartridgeMemoryDZ;
            }
            if (slot.Equals(FontMemory.COMPACT_FLASH))
            {
                return LanguageStrings.MSICompactFlashMemDZ;
            }
            if (slot.Equals(FontMemory.NOT_SUPPORTED))
            {
                return LanguageStrings.MSINotSupportedDZ;
            }
            // Slot values that match no known constant are shown unchanged.
            return slot;
        }

        private void AddRow(string slot, string types)
        {
            ListViewItem item = new ListViewItem(slot);
            item.SubItems.Add(types);
            listView.Items.Add(item);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            listView = new ListView();
            listView.Location = new Point(10, 10);
            listView.Size = new Size(500, 140);
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.Columns.Add("", 170);
            listView.Columns.Add("", 320);
            btnClose = new Button();
            btnClose.Location = new Point(435, 158);
            btnClose.Size = new Size(75, 25);
            btnClose.Click += new EventHandler(btnClose_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(520, 192);
            this.Controls.Add(listView);
            this.Controls.Add(btnClose);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "MemorySlotInfo";
            this.ResumeLayout(false);
        }
    }
}
