using obviBex.Resources.MultiLanguage;
using obviBex.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace obviBex.dialog
{
	public class FontSelection : Form
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private Font font;
		private FontDownload parent;
		private ObviBexer printer;
		private string fileSize = "";
		private string fileName = "";
		private string fontName = "";
		private static string fontLocation = "";

		public FontSelection(FontDownload parent, ObviBexer printer)
		{
			InitializeComponent();

			this.parent = parent;
			this.printer = printer;

			setImageList();

			// #4880
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.EnableNotifyMessage, true);

			loadFont();

			ChangeUILangauge();

			groupBox3.Enabled = true;
			groupBox4.Enabled = true;
			if (printer != null)
			{
				// S84
				if (printer.Model.Equals(ObviBexer.S84Series))
				{
					radioWithout.Enabled = false;
					radioExtension.Checked = true;
					radio2bytes.Enabled = false;
				}
				// CLS / Chinese GZ / ZeroArea
				else if (printer.Model.Equals(ObviBexer.CLSERIES) || printer.Model.Equals(ObviBexer.GZSeries) || printer.Model.Equals(ObviBexer.M59Series))
				{
					radioWithout.Enabled = true;
					radioStandard.Enabled = false;
					radioExtension.Enabled = false;
					if (printer.Model.Equals(ObviBexer.CLSERIES))
					{
						radioExtension.Enabled = true;
					}
					radio2bytes.Enabled = false;
				}
				// CL4NX
				else if (printer.Model.Equals(ObviBexer.CL4NXSeries))
				{
					groupBox3.Enabled = false;
					groupBox4.Enabled = false;
				}
				//Start NS84
				else if (printer.Model.Equals(ObviBexer.S84EXSeries) || printer.Model.Equals(ObviBexer.S86EXSeries))
				{
					lblReserved.Text = LanguageStrings.MReserveValueTitle;
					groupBox3.Enabled = false;
					cbValue.Items.Clear();
					for (char c = 'E'; c <= 'Z'; c++)
					{
						cbValue.Items.Add(c.ToString());
					}
					for (char c = 'a'; c <= 'z'; c++)
					{
						cbValue.Items.Add(c.ToString());
					}
					cbValue.SelectedIndex = 0;
				}
				//End NS84
			}

			ardioFnt1.Text = LanguageStrings.fntDwnldDefauldDZ;
			ardioFnt2.Text = "Other";
			groupBox5.Text = LanguageStrings.fntDwnldFontFolder;
			butSelFold.Text=LanguageStrings.fntDownldSelFldrDZ;
		}

		private void setImageList()
		{
			ImageList smallImageList = new ImageList();
			ImageList largeImageList = new ImageList();
			Assembly asm = Assembly.GetExecutingAssembly();
			smallImageList.Images.Add(Image.FromStream(asm.GetManifestResourceStream("obviBex.Resources.images.bold.gif")));
			smallImageList.Images.Add(Image.FromStream(asm.GetManifestResourceStream("obviBex.Resources.images.italic.gif")));
			smallImageList.Images.Add(Image.FromStream(asm.GetManifestResourceStream("obviBex.Resources.images.boldItalic.gif")));
			smallImageList.ImageSize = new Size(30, 14);
			largeImageList.Images.Add(Image.FromStream(asm.GetManifestResourceStream("obviBex.Resources.images.bold.gif")));
			largeImageList.Images.Add(Image.FromStream(asm.GetManifestResourceStream("obviBex.Resources.images.italic.gif")));
			largeImageList.Images.Add(Image.FromStream(asm.GetManifestResourceStream("obviBex.Resources.images.boldItalic.gif")));
			largeImageList.ImageSize = new Size(30, 14);
			listView.SmallImageList = smallImageList;
			listView.LargeImageList = largeImageList;
		}

		private void loadFont()
		{
			// load the fonts
			FontFamily[] loadedFonts = FontFamily.Families;

			if (ardioFnt1.Checked)
				FontUtil.GetInstance3();

			if (ardioFnt2.Checked)
				FontUtil.GetInstance1(fontLocation);

			// PLEASE NOTE: some of the true type font names are not the same as the windows font name. 
			// For Eg, Arial Bold and Arial Bold Italic are the actual font names, 
			// but in the custom font control dialog it is displayed as Arial
			Dictionary<string, string> map = FontUtil.getFontMap();
			int counter = 0;
			foreach (KeyValuePair<string, string> entry in map)
			{
				listView.Items.Add(entry.Key);
				if (entry.Key.ToLower().IndexOf("bold") != -1 && entry.Key.ToLower().IndexOf("italic") != -1)
				{
					listView.Items[counter].ImageIndex = 2;
				}
				else if (entry.Key.ToLower().IndexOf("bold") != -1)
				{
					listView.Items[counter].ImageIndex = 0;
				}
				else if (entry.Key.ToLower().IndexOf("italic") != -1)
				{
					listView.Items[counter].ImageIndex = 1;
				}
				listView.Items[counter].SubItems.Add(entry.Value);
				counter++;
			}
		}
		private void listView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// When multiselect is false, there should only be one selction
			ListView.SelectedListViewItemCollection selectedItems = this.listView.SelectedItems;
			if (selectedItems.Count > 0)
			{
				ListViewItem item = selectedItems[0];
				ListViewItem.ListViewSubItem subitem = item.SubItems[1];
				displayFontInfo(item.Text, subitem.Text);
			}
			// Nothing to do since there are no items selected
		}

		private void listView_MouseDown(object sender, MouseEventArgs e)
		{
			ListViewItem item = listView.GetItemAt(e.X, e.Y);

			if (item != null)
			{
				ListViewItem.ListViewSubItem subitem = item.SubItems[1];
				displayFontInfo(item.Text, subitem.Text);
			}
		}

		private void displayFontInfo(string fontName, string filename)
		{
			string sampleStr = "This is a test string. ABC abc 123";
			FileInfo file = new FileInfo(filename);
			fileName = file.Name;
			richTextBox1.Clear();
			Font font = null;
			try
			{
				font = new Font(fontName, 20);
			}
			catch (Exception)
			{
				log.Warn("Regular font is not available for this font:" + fontName);
			}
			if (fontName.ToLower().IndexOf("bold") != -1 && fontName.ToLower().IndexOf("italic") != -1)
			{
				font = new Font(fontName, 20, FontStyle.Bold | FontStyle.Italic);
			}
			else if (fontName.ToLower().IndexOf("italic") != -1)
			{
				font = new Font(fontName, 20, FontStyle.Italic);
			}
			else if (fontName.ToLower().IndexOf("bold") != -1)
			{
				font = new Font(fontName, 20, FontStyle.Bold);
			}
			richTextBox1.Font = font;
			richTextBox1.AppendText(fontName + "\r\n");
			richTextBox1.AppendText(sampleStr + "\r\n");
			richTextBox1.AppendText(LanguageStrings.FontSelection_EstimatedFileSize + " : " + file.Length + " bytes");
			this.font = font;
			this.fontName = fontName;
			this.fileSize = file.Length + " bytes";
		}

		private bool validateNStype(string paramRD)
		{
			bool result = true;
			if (printer.Model.Equals(ObviBexer.S84EXSeries) || printer.Model.Equals(ObviBexer.S86EXSeries))
			{
				for (char c = 'A'; c <= 'D'; c++)
				{
					if (paramRD.Equals(c.ToString()))
					{
						MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + LanguageStrings.MReserveValueTitle, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
						result = false;
					}
				}
			}
			return result;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			string styleCode = "";

			if (font == null)
			{
				MessageBox.Show(LanguageStrings.FontSelection_PlsSelFont, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (cbValue.SelectedItem != null && !cbValue.SelectedItem.ToString().Equals("") || !cbValue.Text.Equals(""))
			{
				string cbValueText = cbValue.Text;
				if (cbValueText.Equals(""))
				{
					cbValueText = cbValue.SelectedItem.ToString();
				}
				if (!validateNStype(cbValueText))
				{
					return;
				}

				styleCode = FontDownloadCommand.STYLE_CODE_DEFAULT;
				if (radioStandard.Checked)
				{
					styleCode = FontDownloadCommand.STYLE_CODE_STANDARD;
				}
				else if (radioExtension.Checked)
				{
					styleCode = FontDownloadCommand.STYLE_CODE_EXTENDED;
				}
				else if (radio2bytes.Checked)
				{
					styleCode = FontDownloadCommand.STYLE_CODE_DOUBLE_BYTE;
				}

				setInfo(styleCode, cbValueText);
			}
			else if (printer.Model.Equals(ObviBexer.CL4NXSeries))
			{
				styleCode = FontDownloadCommand.STYLE_CODE_DEFAULT;
				setInfo(styleCode, fileName, true);
			}
			else
			{
				MessageBox.Show(LanguageStrings.FontSelection_SelRecallCmd, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public void setInfo(string styleCode, string recallPara)
		{
			parent.Invoke(parent.m_DelegateSetToDownloadFontEntry, new object[] { fontName, fileName, fileSize, styleCode, recallPara });
			this.Close();
		}

		public void setInfo(string styleCode, string recallPara, bool isNX)
		{
			parent.Invoke(parent.m_DelegateSetToDownloadFontEntry, new object[] { fileName, fileName, fileSize, styleCode, recallPara });
			this.Close();
		}

		private void radioWithout_CheckedChanged(object sender, EventArgs e)
		{
			if (radioWithout.Checked)
			{
				cbValue.Items.Clear();
				cbValue.Items.Add("a");
				cbValue.Items.Add("b");
				cbValue.Items.Add("d");
				cbValue.Items.Add("e");
				cbValue.Items.Add("f");
				cbValue.Items.Add("g");
				cbValue.Items.Add("h");
				cbValue.Items.Add("i");
				cbValue.Items.Add("j");
				cbValue.Items.Add("k");
				cbValue.Items.Add("l");
				cbValue.Items.Add("m");
				cbValue.Items.Add("n");
				cbValue.Items.Add("o");
				cbValue.Items.Add("p");
				cbValue.Items.Add("q");
				cbValue.Items.Add("r");
				cbValue.Items.Add("s");
				cbValue.Items.Add("u");
				cbValue.Items.Add("v");
				cbValue.Items.Add("w");
				cbValue.Items.Add("x");
				cbValue.Items.Add("y");
				cbValue.Items.Add("z");
				cbValue.SelectedIndex = 0;
			}
		}

		private void radioStandard_CheckedChanged(object sender, EventArgs e)
		{
			if (radioStandard.Checked)
			{
				cbValue.Items.Clear();
				cbValue.Items.Add("F");
				cbValue.Items.Add("G");
				cbValue.Items.Add("P");
				cbValue.Items.Add("S");
				cbValue.Items.Add("V");
				cbValue.Items.Add("u");
				cbValue.Items.Add("v");
				cbValue.Items.Add("w");
				cbValue.Items.Add("x");
				cbValue.Items.Add("y");
				cbValue.Items.Add("z");
				cbValue.SelectedIndex = 0;
			}
		}

		private void radioExtension_CheckedChanged(object sender, EventArgs e)
		{
			if (radioExtension.Checked)
			{
				cbValue.Items.Clear();
				cbValue.Items.Add("t");
				cbValue.Items.Add("T");
				cbValue.Items.Add("V");
				cbValue.Items.Add("u");
				cbValue.Items.Add("v");
				cbValue.Items.Add("w");
				cbValue.Items.Add("x");
				cbValue.Items.Add("y");
				cbValue.Items.Add("z");
				cbValue.SelectedIndex = 0;
			}
		}

		private void radio2bytes_CheckedChanged(object sender, EventArgs e)
		{
			if (radio2bytes.Checked)
			{
				cbValue.Items.Clear();
				cbValue.Items.Add("D");
				cbValue.Items.Add("d");
				cbValue.Items.Add("E");
				cbValue.Items.Add("e");
				cbValue.Items.Add("M");
				cbValue.Items.Add("m");
				cbValue.Items.Add("N");
				cbValue.Items.Add("n");
				cbValue.Items.Add("Q");
				cbValue.Items.Add("q");
				cbValue.Items.Add("R");
				cbValue.Items.Add("r");
				cbValue.Items.Add("v");
				cbValue.Items.Add("w");
				cbValue.Items.Add("x");
				cbValue.Items.Add("y");
				cbValue.Items.Add("z");
				cbValue.SelectedIndex = 0;
			}
		}

		private void lblReserved_Click(object sender, EventArgs e)
		{
			ReservedValue reservedValue = new ReservedValue(printer)
			{
				StartPosition = FormStartPosition.CenterScreen
			};
			reservedValue.ShowDialog(this);
		}

		private void button2_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#region Overrides
		protected override void OnNotifyMessage(Message m)
		{
			//https://stackoverflow.com/questions/31396916/combobox-ui-blinking-on-mouse-over-c-sharp
			if (m.Msg != 0x14)
			{
				base.OnNotifyMessage(m);
			}
		}
		#endregion

		/// <summary>
		/// Change UI langauge
		/// </summary>
		private void ChangeUILangauge()
		{
			this.Text = LanguageStrings.FontSelection_FontSelectionCap;

			groupBox4.Text = LanguageStrings.FontSelection_RecallParam;
			lblReserved.Text = LanguageStrings.FontSelection_CartridgeFontVal;
			label5.Text = LanguageStrings.ConfigurationInfo_Value + ":";
			label4.Text = LanguageStrings.FontSelection_Recallby;

			groupBox3.Text = LanguageStrings.FontSelection_StyleCode;
			radio2bytes.Text = LanguageStrings.FontSelection_DoubleByte;
			radioExtension.Text = LanguageStrings.FontSelection_Externsion;
			radioStandard.Text = LanguageStrings.FontSelection_Standard;
			radioWithout.Text = LanguageStrings.FontSelection_WOIntChSet;

			groupBox2.Text = LanguageStrings.FontSelection_Preview;

			button2.Text = LanguageStrings._Cancel;

			button1.Text = LanguageStrings.FontSelection_Select;

			groupBox1.Text = LanguageStrings.FontSelection_TTFList;
			label1.Text = LanguageStrings.FontSelection_Selectbtn;
			columnHeader1.Text = LanguageStrings.ConfigurationInfo_Name;
			columnHeader2.Text = LanguageStrings.UCSFileNameDZ;

			// Start NS84
			if (printer.Model.Equals(ObviBexer.S84EXSeries) || printer.Model.Equals(ObviBexer.S86EXSeries))
			{
				lblReserved.Text = LanguageStrings.MReserveValueTitle;
			}
			//End NS84
		}

		public void test()
		{
			button2_Click(null, null);
		}

        private void FontSelection_Load(object sender, EventArgs e)
        {

        }

        private void button3_Click(object sender, EventArgs e)
        {
			TopMost = false;
			var t = new Thread(foldWND);
			// https://stackoverflow.com/questions/32248484/thread-that-opens-folderbrowserdialog
			t.IsBackground = true;
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
		}

		void foldWND()
        {
			var dlg = new FolderBrowserDialog();
			dlg.ShowNewFolderButton = false;
			dlg.Description = LanguageStrings.GraphicsDownload_Open;
			// https://stackoverflow.com/questions/142524/open-folderbrowserdialog-on-top-of-all-windows
			var form = new Form { TopMost = true };
		
			try
			{
			if (dlg.ShowDialog(form)==DialogResult.OK)
			{
				dlg.RootFolder = Environment.SpecialFolder.MyComputer;
				fontLocation = dlg.SelectedPath;

				string[] files = Directory.GetFiles(fontLocation + "\\");

				Invoke((MethodInvoker)delegate ()
				{
					if (files.Length > 0)
					{
						TopMost = true;
                        listView.Items.Clear();
                        setImageList();
                        loadFont();
                    }
					else
                    {
                        listView.Items.Clear();

                    }

                });
            }
			else
            {
				Invoke((MethodInvoker)delegate ()
				{
					TopMost = true;
				});
			}
			}
			catch (ObjectDisposedException)
			{
				// dialog was closed while the folder browser was open
			}
			catch (InvalidOperationException)
			{
				if (IsHandleCreated && !IsDisposed)
					throw;
			}
		}

        private void ardioFnt1_CheckedChanged(object sender, EventArgs e)
        {
			
        }

        private void ardioFnt2_CheckedChanged(object sender, EventArgs e)
        {
			
		}

        private void ardioFnt2_Click(object sender, EventArgs e)
        {
			if (ardioFnt2.Checked)
				butSelFold.Enabled = true;
		}

        private void ardioFnt1_Click(object sender, EventArgs e)
        {
			if (ardioFnt1.Checked)
			{
				butSelFold.Enabled = false;
				listView.Items.Clear();
				setImageList();
				loadFont();
			}
		}

		#region Windows Form Designer generated code

		private IContainer components;
		private GroupBox groupBox1;
		private Button button1;
		private Button button2;
		private Label label1;
		private GroupBox groupBox2;
		private RichTextBox richTextBox1;
		private ListView listView;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private GroupBox groupBox3;
		private PictureBox pictureBox1;
		private PictureBox picStandard;
		private RadioButton radioExtension;
		private RadioButton radioStandard;
		private RadioButton radioWithout;
		private GroupBox groupBox4;
		private Label lblReserved;
		private ComboBox cbValue;
		private Label label5;
		private Label label4;
		private ToolTip toolTip;
		private PictureBox pictureBox2;
		private RadioButton radio2bytes;
		private Button butSelFold;
		private RadioButton ardioFnt2;
		private RadioButton ardioFnt1;
		private GroupBox groupBox5;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FontSelection));
			this.groupBox1 = new GroupBox();
			this.groupBox5 = new GroupBox();
			this.ardioFnt2 = new RadioButton();
			this.butSelFold = new Button();
			this.ardioFnt1 = new RadioButton();
			this.listView = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.label1 = new Label();
			this.button1 = new Button();
			this.button2 = new Button();
			this.groupBox2 = new GroupBox();
			this.richTextBox1 = new RichTextBox();
			this.groupBox3 = new GroupBox();
			this.pictureBox2 = new PictureBox();
			this.radio2bytes = new RadioButton();
			this.pictureBox1 = new PictureBox();
			this.picStandard = new PictureBox();
			this.radioExtension = new RadioButton();
			this.radioStandard = new RadioButton();
			this.radioWithout = new RadioButton();
			this.groupBox4 = new GroupBox();
			this.lblReserved = new Label();
			this.cbValue = new ComboBox();
			this.label5 = new Label();
			this.label4 = new Label();
			this.toolTip = new ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((ISupportInitialize)(this.pictureBox2)).BeginInit();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			((ISupportInitialize)(this.picStandard)).BeginInit();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = Color.Transparent;
			this.groupBox1.Controls.Add(this.groupBox5);
			this.groupBox1.Controls.Add(this.listView);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(526, 223);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "True Type Font List";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.ardioFnt2);
			this.groupBox5.Controls.Add(this.butSelFold);
			this.groupBox5.Controls.Add(this.ardioFnt1);
			this.groupBox5.Location = new Point(13, 17);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new Size(244, 41);
			this.groupBox5.TabIndex = 9;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Font Folder";
			// 
			// ardioFnt2
			// 
			this.ardioFnt2.AutoSize = true;
			this.ardioFnt2.Location = new Point(69, 15);
			this.ardioFnt2.Name = "ardioFnt2";
			this.ardioFnt2.Size = new Size(51, 17);
			this.ardioFnt2.TabIndex = 8;
			this.ardioFnt2.Text = "Other";
			this.ardioFnt2.UseVisualStyleBackColor = true;
			this.ardioFnt2.Click += new EventHandler(this.ardioFnt2_Click);
			this.ardioFnt2.CheckedChanged += new EventHandler(this.ardioFnt2_CheckedChanged);
			// 
			// butSelFold
			// 
			this.butSelFold.Enabled = false;
			this.butSelFold.Location = new Point(146, 12);
			this.butSelFold.Name = "butSelFold";
			this.butSelFold.Size = new Size(91, 23);
			this.butSelFold.TabIndex = 6;
			this.butSelFold.Text = "Select Folder";
			this.butSelFold.UseVisualStyleBackColor = true;
			this.butSelFold.Click += new EventHandler(this.button3_Click);
			// 
			// ardioFnt1
			// 
			this.ardioFnt1.AutoSize = true;
			this.ardioFnt1.Checked = true;
			this.ardioFnt1.Location = new Point(6, 15);
			this.ardioFnt1.Name = "ardioFnt1";
			this.ardioFnt1.Size = new Size(59, 17);
			this.ardioFnt1.TabIndex = 7;
			this.ardioFnt1.TabStop = true;
			this.ardioFnt1.Text = "Default";
			this.ardioFnt1.UseVisualStyleBackColor = true;
			this.ardioFnt1.Click += new EventHandler(this.ardioFnt1_Click);
			this.ardioFnt1.CheckedChanged += new EventHandler(this.ardioFnt1_CheckedChanged);
			// 
			// listView
			// 
			this.listView.Columns.AddRange(new ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2});
			this.listView.FullRowSelect = true;
			this.listView.HideSelection = false;
			this.listView.Location = new Point(10, 76);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.Size = new Size(507, 141);
			this.listView.TabIndex = 2;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = View.Details;
			this.listView.SelectedIndexChanged += new EventHandler(this.listView_SelectedIndexChanged);
			this.listView.MouseDown += new MouseEventHandler(this.listView_MouseDown);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Name";
			this.columnHeader1.Width = 172;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "File Name";
			this.columnHeader2.Width = 314;
			// 
			// label1
			// 
			this.label1.Location = new Point(10, 60);
			this.label1.Name = "label1";
			this.label1.Size = new Size(318, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Select the font you wish to download and click the 'Select' button.";
			this.label1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// button1
			// 
			this.button1.Location = new Point(376, 503);
			this.button1.Name = "button1";
			this.button1.Size = new Size(75, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "Select";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new Point(455, 504);
			this.button2.Name = "button2";
			this.button2.Size = new Size(75, 23);
			this.button2.TabIndex = 2;
			this.button2.Text = "Cancel";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new EventHandler(this.button2_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = Color.Transparent;
			this.groupBox2.Controls.Add(this.richTextBox1);
			this.groupBox2.Location = new Point(12, 241);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(526, 135);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Preview";
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = Color.White;
			this.richTextBox1.Location = new Point(8, 18);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new Size(510, 110);
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.Text = "";
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = Color.Transparent;
			this.groupBox3.Controls.Add(this.pictureBox2);
			this.groupBox3.Controls.Add(this.radio2bytes);
			this.groupBox3.Controls.Add(this.pictureBox1);
			this.groupBox3.Controls.Add(this.picStandard);
			this.groupBox3.Controls.Add(this.radioExtension);
			this.groupBox3.Controls.Add(this.radioStandard);
			this.groupBox3.Controls.Add(this.radioWithout);
			this.groupBox3.Location = new Point(11, 378);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(250, 115);
			this.groupBox3.TabIndex = 4;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Style Code";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = obviBex.Properties.Resources.infoIcon;
			this.pictureBox2.Location = new Point(211, 89);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(16, 16);
			this.pictureBox2.TabIndex = 6;
			this.pictureBox2.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox2, "Applicable to double-byte character sets such as Chinese, Japanese and Korean");
			// 
			// radio2bytes
			// 
			this.radio2bytes.Location = new Point(11, 89);
			this.radio2bytes.Name = "radio2bytes";
			this.radio2bytes.Size = new Size(147, 17);
			this.radio2bytes.TabIndex = 5;
			this.radio2bytes.TabStop = true;
			this.radio2bytes.Text = "Double-byte character set";
			this.radio2bytes.UseVisualStyleBackColor = true;
			this.radio2bytes.CheckedChanged += new EventHandler(this.radio2bytes_CheckedChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = obviBex.Properties.Resources.infoIcon;
			this.pictureBox1.Location = new Point(211, 66);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(16, 16);
			this.pictureBox1.TabIndex = 4;
			this.pictureBox1.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox1, "Applicable to character set that consists of character set other than \r\nthe one in standard international. For example: Arabic, Thai, Greeks and etc");
			// 
			// picStandard
			// 
			this.picStandard.BackgroundImageLayout = ImageLayout.Stretch;
			this.picStandard.Image = obviBex.Properties.Resources.infoIcon;
			this.picStandard.Location = new Point(211, 43);
			this.picStandard.Name = "picStandard";
			this.picStandard.Size = new Size(16, 16);
			this.picStandard.TabIndex = 3;
			this.picStandard.TabStop = false;
			this.toolTip.SetToolTip(this.picStandard, "Applicable to codepage 850");
			// 
			// radioExtension
			// 
			this.radioExtension.Location = new Point(11, 67);
			this.radioExtension.Name = "radioExtension";
			this.radioExtension.Size = new Size(196, 17);
			this.radioExtension.TabIndex = 2;
			this.radioExtension.TabStop = true;
			this.radioExtension.Text = "Extension international character set";
			this.radioExtension.UseVisualStyleBackColor = true;
			this.radioExtension.CheckedChanged += new EventHandler(this.radioExtension_CheckedChanged);
			// 
			// radioStandard
			// 
			this.radioStandard.Location = new Point(11, 43);
			this.radioStandard.Name = "radioStandard";
			this.radioStandard.Size = new Size(193, 17);
			this.radioStandard.TabIndex = 1;
			this.radioStandard.TabStop = true;
			this.radioStandard.Text = "Standard international character set";
			this.radioStandard.UseVisualStyleBackColor = true;
			this.radioStandard.CheckedChanged += new EventHandler(this.radioStandard_CheckedChanged);
			// 
			// radioWithout
			// 
			this.radioWithout.Checked = true;
			this.radioWithout.Location = new Point(11, 20);
			this.radioWithout.Name = "radioWithout";
			this.radioWithout.Size = new Size(237, 17);
			this.radioWithout.TabIndex = 0;
			this.radioWithout.TabStop = true;
			this.radioWithout.Text = "Without specifying international character set";
			this.radioWithout.UseVisualStyleBackColor = true;
			this.radioWithout.CheckedChanged += new EventHandler(this.radioWithout_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = Color.Transparent;
			this.groupBox4.Controls.Add(this.lblReserved);
			this.groupBox4.Controls.Add(this.cbValue);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Location = new Point(267, 382);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new Size(271, 111);
			this.groupBox4.TabIndex = 5;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Recall Parameter Setting";
			// 
			// lblReserved
			// 
			this.lblReserved.AutoSize = true;
			this.lblReserved.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
			this.lblReserved.ForeColor = Color.Blue;
			this.lblReserved.Location = new Point(98, 64);
			this.lblReserved.Name = "lblReserved";
			this.lblReserved.Size = new Size(107, 13);
			this.lblReserved.TabIndex = 3;
			this.lblReserved.Text = "Cartridge Font values";
			this.lblReserved.Click += new EventHandler(this.lblReserved_Click);
			// 
			// cbValue
			// 
			this.cbValue.FormattingEnabled = true;
			this.cbValue.Items.AddRange(new object[] {
				"a",
				"b",
				"d",
				"e",
				"f",
				"g",
				"h",
				"i",
				"j",
				"k",
				"l",
				"m",
				"n",
				"o",
				"p",
				"q",
				"r",
				"s",
				"u",
				"v",
				"w",
				"x",
				"y",
				"z"});
			this.cbValue.Location = new Point(47, 59);
			this.cbValue.Name = "cbValue";
			this.cbValue.Size = new Size(45, 21);
			this.cbValue.TabIndex = 2;
			// 
			// label5
			// 
			this.label5.Location = new Point(11, 63);
			this.label5.Name = "label5";
			this.label5.Size = new Size(37, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = "Value:";
			this.label5.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.AutoEllipsis = true;
			this.label4.Location = new Point(11, 20);
			this.label4.Name = "label4";
			this.label4.Size = new Size(264, 40);
			this.label4.TabIndex = 0;
			this.label4.Text = "The font will be recalled by ESC+RD<x> command. Please define  the <x> value here.";
			// 
			// FontSelection
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.ClientSize = new Size(550, 535);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FontSelection";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.Text = "Font Selection";
			this.TopMost = true;
			this.Load += new EventHandler(this.FontSelection_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((ISupportInitialize)(this.pictureBox2)).EndInit();
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			((ISupportInitialize)(this.picStandard)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
    }
}
