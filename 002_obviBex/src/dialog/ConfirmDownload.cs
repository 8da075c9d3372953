/*
 * Confirmation dialog shown before a font download. Each constructor fills in the card type, the
 * printer name, the font name or names, and an instruction chosen by printer model. "Download Now"
 * passes the print-to-file checkbox state to the owning FontDownload's startFontDownload and then
 * closes the dialog. Cancel closes the dialog without calling the owner. Each constructor must
 * call InitializeComponent before ChangeUILangauge, because that method writes localized text into
 * controls created there.
 */
using obviBex.Resources.MultiLanguage;
using static obviBex.Utils.FontDownloadCommand;

using System;
using System.Drawing;
using System.Windows.Forms;

namespace obviBex.dialog
{
	public partial class ConfirmDownload : Form
	{		
		/// <summary>
		/// Owner that carries out the download; only button1_Click uses it.
		/// </summary>
		private FontDownload parent;

		
		public ConfirmDownload(FontDownload parent, FontDownloadInfo fdInfo, string cardType, ObviBexer printer)
		{
			InitializeComponent();
			// Sets the default localized instruction; the model branches below overwrite it for
			// the models they list.
			this.ChangeUILangauge();
			
			this.parent = parent;
			
			string strMessage = LanguageStrings.ConfirmDownload_AboutToDwnFont + " ";
			strMessage += cardType + " : " + printer.PsName;
			lblMessage.Text = strMessage;
			
			this.lblFontName.Visible = true;
			this.lblFontName.Text = fdInfo.fontName;
			
			this.lblMode.Location = new Point(49, 170);
			
			// Only the final else branch shows lblMode. It keeps its designer text "Online Mode",
			// because ChangeUILangauge never changes it.
			if(printer.Model.Equals(ObviBexer.MB200I) || 
			   printer.Model.Equals(ObviBexer.MB400I) ||
			   printer.Model.Equals(ObviBexer.MB410I))
			{
				lblInstruction.Text = LanguageStrings.FontDownload_MBInstr1;
				
				lblMode.Visible = false;
			}
			else if(printer.Model.Equals(ObviBexer.CTSeries) ||
			        printer.Model.Equals(ObviBexer.CW4Series) ||
			        printer.Model.Equals(ObviBexer.CXSeries))
			{
				lblInstruction.Text = LanguageStrings.ConfirmDownload_ConfirmCTInstruction;
				
				lblMode.Visible = false;
			}
			else if(printer.Model.Equals(ObviBexer.M10ESeries) ||
			        printer.Model.Equals(ObviBexer.M84PROSeries))
			{
				lblInstruction.Text = "Please ensure the printer is Flash Download Ready (DWS2-6 up)";
				
				lblMode.Visible = false;
			}
			else if(printer.Model.Equals(ObviBexer.S84Series) ||
			        printer.Model.Equals(ObviBexer.DR308e) ||
			        printer.Model.Equals(ObviBexer.CG2Series))
			{
				lblInstruction.Text = "Please ensure the printer is on ONLINE mode";
				
				lblMode.Visible = false;
			}
			else
			{
				lblInstruction.Text = LanguageStrings.ConfirmDownload_Instruction1;
				
				lblMode.Visible = true;
			}
		}
		
		/// <summary>
		/// Same layout as the single-font constructor, except that all selected font names are
		/// shown in one label.
		/// </summary>
		public ConfirmDownload(FontDownload parent, FontDownloadInfo[] fdInfo, string cardType, ObviBexer printer)
		{
			InitializeComponent();
			this.ChangeUILangauge();
			
			this.parent = parent;
			
			string strMessage = LanguageStrings.ConfirmDownload_AboutToDwnFont + " ";
			strMessage += cardType + " : " + printer.PsName;
			lblMessage.Text = strMessage;
			
			this.lblFontName.Visible = true;
			
			string fontnames = "";
			
			// Each name gets a trailing comma, so fonts "A" and "B" build "A,B," and TrimEnd turns
			// that into "A,B". An empty array leaves the label empty.
			for(int i = 0; i < fdInfo.Length; i++)
			{
				fontnames += fdInfo[i].fontName + ",";
			}
			
			this.lblFontName.Text = fontnames.Trim().TrimEnd(',');
			
			this.lblMode.Location = new Point(49, 170);
			
			// The model grouping differs from the single-font constructor: D5Series joins the CT
			// instruction here, and M84PROSeries moves to the ONLINE-mode instruction.
			if(printer.Model.Equals(ObviBexer.MB200I) || 
			   printer.Model.Equals(ObviBexer.MB400I) ||
			   printer.Model.Equals(ObviBexer.MB410I))
			{
				lblInstruction.Text = LanguageStrings.FontDownload_MBInstr1;
				
				lblMode.Visible = false;
			}
			else if(printer.Model.Equals(ObviBexer.CTSeries) ||
			        printer.Model.Equals(ObviBexer.CXSeries) ||
			        printer.Model.Equals(ObviBexer.D5Series) ||
			        printer.Model.Equals(ObviBexer.CW4Series))
			{
				lblInstruction.Text = LanguageStrings.ConfirmDownload_ConfirmCTInstruction;
				
				lblMode.Visible = false;
			}
			else if(printer.Model.Equals(ObviBexer.M10ESeries))
			{
				lblInstruction.Text = "Please ensure the printer is Flash Download Ready (DWS2-6 up)";
				
				lblMode.Visible = false;
			}
			else if(printer.Model.Equals(ObviBexer.S84Series) ||
			        printer.Model.Equals(ObviBexer.DR308e) ||
			        printer.Model.Equals(ObviBexer.CG2Series) ||
			        printer.Model.Equals(ObviBexer.M84PROSeries))
			{
				lblInstruction.Text = "Please ensure the printer is on ONLINE mode";
				
				lblMode.Visible = false;
			}
			else
			{
				lblInstruction.Text = LanguageStrings.ConfirmDownload_Instruction1;
				
				lblMode.Visible = true;
			}			
		}
		
		void button2_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		void chkWriteToFile_CheckedChanged(object sender, EventArgs e)
		{
			// Grey text marks the unchecked state, which matches the designer's starting
			// ForeColor.
			if(this.chkWriteToFile.Checked){
				this.chkWriteToFile.ForeColor = Color.Black;
			}
			else{
				this.chkWriteToFile.ForeColor = Color.Gray;
			}
		}
		
		void button1_Click(object sender, EventArgs e)
		{
			bool printToFile = false;
			if(this.chkWriteToFile.Checked)
				printToFile = true;
			
			// Passes the checkbox state only when the user confirms. The dialog closes after
			// startFontDownload returns.
			this.parent.startFontDownload(printToFile);
			this.Close();
		}
		
		/// <summary>
		/// Replaces the designer's fixed English captions with localized strings.
		/// </summary>
		private void ChangeUILangauge()
		{
			this.Text = LanguageStrings.ConfirmDownload_ConfirmDownload;
			this.lblInstruction.Text = LanguageStrings.ConfirmDownload_Instruction1;
			this.chkWriteToFile.Text = LanguageStrings.ConfirmDownload_Print2File+Environment.NewLine+LanguageStrings.ConfirmDownload_NoCmdWillSend;
			this.button2.Text = LanguageStrings._Cancel;
			this.button1.Text = LanguageStrings.ConfirmDownload_DwnNow;
		}
	}
}
