/*
 * Confirms one graphics download before it starts: it shows the image ID and a printer instruction
 * chosen by model and image type. When the user confirms, it passes the write-to-file choice back
 * to the GraphicsDownload parent. The constructor first applies the localized texts, then stores
 * the model and the download info, then replaces the default instruction with the model-specific
 * one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;


namespace obviBex.dialog
{
    public partial class ConfirmGDownload : Form
    {
        // var
        private string model = "";
        /// <summary>
        /// Filled from the download info's imageType, not from the cbGraphicType constructor
        /// argument; only its string prefix "Logo" is checked.
        /// </summary>
        private object cbGraphicType = "";
        private string imgId = "";

		public ConfirmGDownload(GraphicsDownload parent, string model, object cbGraphicType, GraphicDownloadCmd.GraphicsDownloadInfo graphicsDItems)
        {
            InitializeComponent();
			// Sets a default lblInstruction text, which showInstruction later overwrites, so this
			// call must come first.
			ChangeUILangauge();
            this.parent = parent;
            this.model = model;
            this.cbGraphicType = graphicsDItems.imageType;
            this.imgId = graphicsDItems.imageId.ToString();
            
            this.showInstruction();
        }

        /// <summary>
        /// The first matching model group decides the text. The CT, D5 and CW4 group ignores the
        /// image type. The MB and M10E/M84PRO groups use their own text only for types starting
        /// with "Logo". Example: MB200I with a non-Logo type drops through to the online-mode text
        /// at the end.
        /// </summary>
        private void showInstruction()
        {
            // set image list
            this.lblDownloadImageList.Text = imgId;
            
            // set insturction
            // -- different model with different inturction

            if (model.Equals(ObviBexer.CTSeries) || model.Equals(ObviBexer.D5Series) ||model.Equals(ObviBexer.CW4Series))
            {
                this.lblInstruction.Text =
                    LanguageStrings.GDPlsDownlModeDZ + Environment.NewLine +
                    LanguageStrings.GDDsWSzhow1DZ + Environment.NewLine +
                    LanguageStrings.DGClickPrintWhenReady;
                return;
            }
								else if (model.Equals(ObviBexer.MB200I) || model.Equals(ObviBexer.MB400I) || model.Equals(ObviBexer.MB410I))
								{
									// The null check keeps ToString from throwing when the
									// download info has no image type.
									if (this.cbGraphicType != null && this.cbGraphicType.ToString().StartsWith("Logo"))
                {
										this.lblInstruction.Text = 
											LanguageStrings.GDPlsDownlModeDZ + Environment.NewLine +
											LanguageStrings.GDDsWSzhowPrint1DZ;
                    return;
                }
								}
            else if (model.Equals(ObviBexer.M10ESeries) || model.Equals(ObviBexer.M84PROSeries))
            {
                if (this.cbGraphicType != null && this.cbGraphicType.ToString().StartsWith("Logo"))
                {
                    this.lblInstruction.Text =
                        LanguageStrings.GDPrintinFlashDownModeDZ + Environment.NewLine +
                        LanguageStrings.GDDWS2UpDZ;
                    return;
                }
            }
            
            this.lblInstruction.Text = LanguageStrings.GDmakeSureIsinOnlModeDZ;
        }

        private GraphicsDownload parent;

        /// <summary>
        /// The checkbox state tells the parent whether to write to a file instead of sending to the
        /// printer.
        /// </summary>
        private void butPrint_Click(object sender, EventArgs e)
        {
            // call parent class to download
            parent.DownloadStart(this.chkWriteToFile.Checked);
            this.Close();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The Print caption is shown when checked and Download when unchecked, matching the
        /// Download default set in ChangeUILangauge for the unchecked start.
        /// </summary>
        private void chkWriteToFile_CheckedChanged(object sender, EventArgs e)
        {

            if (chkWriteToFile.Checked)
            {
                this.chkWriteToFile.ForeColor = Color.Black;
                this.butPrint.Text = LanguageStrings.GraphicsDownload_Print;
            }
            else
            {
                this.chkWriteToFile.ForeColor = Color.Gray;
                this.butPrint.Text = LanguageStrings.GraphicsDownload_Download;
            }
        }

				private void ChangeUILangauge()
				{
					this.Text = LanguageStrings.ConfirmDownload_ConfirmDownload;
					this.lblInstruction.Text = LanguageStrings.ConfirmTestPrint_EnsurePrinterSetTo;
					this.chkWriteToFile.Text = LanguageStrings.ConfirmTestPrint_PrintToFile;
					this.butCancel.Text = LanguageStrings._Cancel;
					this.butPrint.Text = LanguageStrings.GraphicsDownload_Download;
					this.label1.Text = LanguageStrings.GDimgdownloadedDZ;

				}

				private void ConfirmGDownload_Load(object sender, EventArgs e)
				{

				}

				private void label1_Click(object sender, EventArgs e)
				{

				}
   }
}
