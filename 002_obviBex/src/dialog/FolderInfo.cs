/*
 * Shows a fixed-layout panel with the selected folder's name and four action links. Each link
 * click calls its matching public delegate only if the owner has assigned one, so an unassigned
 * link does nothing. All texts come from LanguageStrings through UIChange, which the owner can
 * call again after a language change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog
{
    /// <summary>
    /// Right-hand panel shown when a folder is selected in the printer tree: the folder name and
    /// links to create, rename and delete a folder and to add a printer. Main handles the links
    /// through the fOn* delegates.
    /// </summary>
    public class FolderInfo : UserControl
    {
        /// <summary>
        /// Each delegate is optional: a null one turns its link into a no-op, because every click
        /// handler checks for null before calling.
        /// </summary>
        public DelegateVoid fOnCreateFolder;
        public DelegateVoid fOnRenameFolder;
        public DelegateVoid fOnDeleteFolder;
        public DelegateVoid fOnAddPrinter;

        private Label lblTitle;
        private Label lblFolderName;
        private Label lblFolder;
        private LinkLabel lnkCreateFolder;
        private LinkLabel lnkRenameFolder;
        private LinkLabel lnkDeleteFolder;
        private LinkLabel lnkAddPrinter;

        public FolderInfo(string title)
        {
            InitializeComponent();
            UIChange();
            // Runs after UIChange so the caller's title replaces the localised default; any later
            // UIChange call puts the default title back.
            lblTitle.Text = title;
        }

        /// <summary>Name of the selected folder.</summary>
        public string InfoMessage
        {
            get { return lblFolder.Text; }
            set { lblFolder.Text = value; }
        }

        /// <summary>Sets the texts again in the current UI language.</summary>
        public void UIChange()
        {
            lblTitle.Text = LanguageStrings.FIFolderInfoDZ;
            lblFolderName.Text = LanguageStrings.FIFolderNameDZ;
            lnkCreateFolder.Text = LanguageStrings.Main_CreateFolder;
            lnkRenameFolder.Text = LanguageStrings.Main_RenameFolder;
            lnkDeleteFolder.Text = LanguageStrings.Main_DeleteFolder;
            lnkAddPrinter.Text = LanguageStrings.Main_AddPrinter;
        }

        private void lnkCreateFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (fOnCreateFolder != null) fOnCreateFolder();
        }

        private void lnkRenameFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (fOnRenameFolder != null) fOnRenameFolder();
        }

        private void lnkDeleteFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (fOnDeleteFolder != null) fOnDeleteFolder();
        }

        private void lnkAddPrinter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (fOnAddPrinter != null) fOnAddPrinter();
        }

        /// <summary>
        /// Places a link at x 16 and the given y; the four links are 24 pixels apart (100, 124,
        /// 148, 172). The link text stays empty here and UIChange fills it.
        /// </summary>
        private LinkLabel NewLink(string name, int top, LinkLabelLinkClickedEventHandler handler)
        {
            LinkLabel link = new LinkLabel();
            link.AutoSize = true;
            link.Location = new Point(16, top);
            link.Name = name;
            link.LinkClicked += handler;
            return link;
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblFolderName = new Label();
            this.lblFolder = new Label();
            this.lnkCreateFolder = NewLink("lnkCreateFolder", 100, new LinkLabelLinkClickedEventHandler(this.lnkCreateFolder_LinkClicked));
            this.lnkRenameFolder = NewLink("lnkRenameFolder", 124, new LinkLabelLinkClickedEventHandler(this.lnkRenameFolder_LinkClicked));
            this.lnkDeleteFolder = NewLink("lnkDeleteFolder", 148, new LinkLabelLinkClickedEventHandler(this.lnkDeleteFolder_LinkClicked));
            this.lnkAddPrinter = NewLink("lnkAddPrinter", 172, new LinkLabelLinkClickedEventHandler(this.lnkAddPrinter_LinkClicked));
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.FromArgb(199, 212, 247);
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.Navy;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new Padding(8, 0, 0, 0);
            this.lblTitle.Size = new Size(250, 24);
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblFolderName
            // 
            this.lblFolderName.AutoSize = true;
            this.lblFolderName.Location = new Point(16, 40);
            this.lblFolderName.Name = "lblFolderName";
            // 
            // lblFolder
            // 
            this.lblFolder.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblFolder.ForeColor = Color.DarkBlue;
            this.lblFolder.Location = new Point(16, 60);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new Size(220, 30);
            // 
            // FolderInfo
            // 
            this.BackColor = Color.AliceBlue;
            this.Controls.Add(this.lnkAddPrinter);
            this.Controls.Add(this.lnkDeleteFolder);
            this.Controls.Add(this.lnkRenameFolder);
            this.Controls.Add(this.lnkCreateFolder);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.lblFolderName);
            this.Controls.Add(this.lblTitle);
            this.Name = "FolderInfo";
            this.Size = new Size(250, 220);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
