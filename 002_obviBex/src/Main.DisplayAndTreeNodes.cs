/*
 * Fills the main window's printer information area and keeps the printer tree's labels and colours
 * up to date. displayPrinterInfo shows the panels and sets default button and menu states. It then
 * matches p.Model against ObviBexer constants to load embedded images and adjust buttons, and
 * builds a multi-line text block based on InterfaceType. The tree methods walk mainTreeNode
 * recursively, treating nodes whose ImageIndex is TREENODE_FOLDER_ICON as folders, and read or
 * replace the ObviBexer stored in each node's Tag. Status updates go through the public
 * updateTreeNodeStatus, which suspends layout around the recursive overload; that overload writes
 * the shared fields gettingStatus, stat and previousStatus. The collecting methods gather printers
 * from node Tags, either into the shared treeArrayList or into fresh lists filtered by model.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Reflection;
using obviBex.Utils;
using obviBex.dialog;
using Salamander.Windows.Forms;
using obviBex.Resources.MultiLanguage;
using log4net;
using log4net.Config;
using System.IO.Ports;

namespace obviBex
{
	/// <summary>
	/// Main form of all-in-one application.
	/// </summary>
	public partial class Main : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shows the info panel for one printer; a null printer returns at once and leaves every
		/// control as it was. Defaults are set first and each model branch then overrides only what
		/// differs, so the order "defaults, then branch, then text, then layout" must be kept.
		/// </summary>
		private void displayPrinterInfo(ObviBexer p)
		{
			if(p == null)
			{
				return;
			}
			else
			{
				infoPanel.Visible = true;
				taskPanel.Visible = true;
				toolPanel.Visible = true;

                // The resize handler is called directly with null event args so that the three
                // panels just made visible are laid out; that handler therefore must not read its
                // EventArgs.
                Main_Resize(this, null);

				// find printer image based on printer model
				Assembly myAssembly = Assembly.GetExecutingAssembly();

				// Baseline for every model: the interface-config button is hidden, the head-info,
				// configuration and label buttons are shown, and the download and IP menu and
				// toolbar items are enabled.
				btnMBInterfaceConf.Visible = false;
                butPrinterHeadInfo.Visible = true;
                printerConfButton.Visible = true;
                labelConfButton.Visible = true;
				toolStripButton6.Enabled = true;
				fontDownloadToolStripMenuItem.Enabled = true;
				graphicsDownloadToolStripMenuItem.Enabled = true;
				formatDownloadToolStripMenuItem.Enabled = true;
				iPAssignmentToolToolStripMenuItem.Enabled = true;

				ts_IpAssignment.Enabled = true;
				ts_formatdownload.Enabled = true;

				// Runs before the model branches, so the GZ branch's DisableRecentMenu call below
				// is not undone by it.
				EnableAllRecentMenu();

				// Models are tested with Equals in sequence and the first match wins; a model
				// matching none reaches the final else. Each branch loads two embedded resources
				// by manifest name, and that lookup is case-sensitive, so names such as the ".GIF"
				// logos must match the embedded resource names exactly.
				if(p.Model.Equals(ObviBexer.CG2Series))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.CG2.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.CG2_big.gif"));		
					// reset to default display
					butPrinterHeadInfo.Visible = false;
					btnMBInterfaceConf.Visible = true;
				}
                else if (p.Model.Equals(ObviBexer.CG4Series))
                {
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.CG4.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.CG4_big.gif"));
                    // reset to default display
                    butPrinterHeadInfo.Visible = false;
                    btnMBInterfaceConf.Visible = true;
                }
                else if (p.Model.Equals(ObviBexer.CZ4Series))
                {
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.CZ4.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.CZ4_big.gif"));
                    // reset to default display
                    butPrinterHeadInfo.Visible = false;
                    btnMBInterfaceConf.Visible = true;
                }
                else if(p.Model.Equals(ObviBexer.CLSERIES))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.cl408e.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.CL_big.gif"));								
					// For this series the interface-config button appears only for a LAN-connected
					// printer; serial, parallel and USB printers keep the hidden default. Many
					// branches below repeat this LAN-only pattern.
					if(p.InterfaceType.Equals("LAN INTERFACE"))
					{
						btnMBInterfaceConf.Visible = true;
					}
				}
                else if (p.Model.Equals(ObviBexer.CL4NXSeries))
                {
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.CL4NX.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.CL4NX_big.gif"));
                    // Enabled is set here; the other buttons keep the defaults above.
                    printerConfButton.Enabled = true; 
                    // Unlike the LAN-only branches, CL4NX always shows the interface-config
                    // button.
                    btnMBInterfaceConf.Visible = true;
                }
                else if(p.Model.Equals(ObviBexer.M59Series))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.M5900RVe.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.M59_big.gif"));
					// Same LAN-only rule as above; the head-info button keeps its visible default.
					if(p.InterfaceType.Equals("LAN INTERFACE"))
					{
						btnMBInterfaceConf.Visible = true;
					}
				}
				
				else if(p.Model.Equals(ObviBexer.GZSeries))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.GZ4e.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.GZ4e_big.gif"));
					// GZ series: besides the LAN-only interface button, font download is switched
					// off in the toolbar, the menu and the recent-menu list, while graphics and
					// format download keep their enabled defaults.
					if(p.InterfaceType.Equals("LAN INTERFACE"))
					{
						btnMBInterfaceConf.Visible = true;
					}
					// disable unused buttons
					toolStripButton6.Enabled = false;
					fontDownloadToolStripMenuItem.Enabled = false;
					DisableRecentMenu("FontDownload");
				}
				
				else if(p.Model.Equals(ObviBexer.CL6PlusSeries))
				{
                    // Shares the cl6xxe image and CL6_big logo with the CL6 branch below, but
                    // shows the interface button for every interface, where CL6 shows it only over
                    // LAN.
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.cl6xxe.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.CL6_big.gif"));
						btnMBInterfaceConf.Visible = true;
					butPrinterHeadInfo.Visible = false;
				}

				else if(p.Model.Equals(ObviBexer.LE8Series))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.LE8.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.LE8_big.gif"));
					if(p.InterfaceType.Equals("LAN INTERFACE"))
					{
						btnMBInterfaceConf.Visible = true;
					}
				}
				
				else if(p.Model.Equals(ObviBexer.GTSeries))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.GTPrinter.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.GT_big.gif"));
					if(p.InterfaceType.Equals("LAN INTERFACE"))
					{
						btnMBInterfaceConf.Visible = true;
					}
				}
					
				else if(p.Model.Equals(ObviBexer.HR2Series))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.HR2.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.HR2_big.gif"));				
					if(p.InterfaceType.Equals("LAN INTERFACE"))
					{
						btnMBInterfaceConf.Visible = true;
					}
					// HR2 hides the head-info button after the LAN check, so only the interface
					// button can remain in that area.
					butPrinterHeadInfo.Visible = false;
				}

				else if(p.Model.Equals(ObviBexer.GLSeries))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.GLPrinter.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.gl_big.gif"));
					// GL series hides head-info and always shows the interface button, whatever
					// the interface type.
					butPrinterHeadInfo.Visible = false;
					btnMBInterfaceConf.Visible = true;
				}
			
				else if(p.Model.Equals(ObviBexer.CL6Series))
				{
                    // Same images as CL6Plus above; here the interface button depends on the LAN
                    // check and head-info stays visible.
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.cl6xxe.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.CL6_big.gif"));
					if(p.InterfaceType.Equals("LAN INTERFACE"))
					{
						btnMBInterfaceConf.Visible = true;
					}
				}

				else if(p.Model.Equals(ObviBexer.LMSeries))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.LM4xxe.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.LM_big.gif"));
					if(p.InterfaceType.Equals("LAN INTERFACE"))
					{
						btnMBInterfaceConf.Visible = true;
					}
				}
				
				else if(p.Model.Equals(ObviBexer.M10ESeries))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.M10e.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.M10e_big.gif"));
					if(p.InterfaceType.Equals("LAN INTERFACE"))
					{
						btnMBInterfaceConf.Visible = true;
					}
				}

				else if(p.Model.Equals(ObviBexer.M84PROSeries))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.M84PRO.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.M84PRO_big.gif"));
					if(p.InterfaceType.Equals("LAN INTERFACE"))
					{
						btnMBInterfaceConf.Visible = true;
					}
				}
					
				else if(p.Model.Equals(ObviBexer.M84xxSESeries))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.M84xxSE.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.M84SE_big.gif"));
					if(p.InterfaceType.Equals("LAN INTERFACE"))
					{
						btnMBInterfaceConf.Visible = true;
					}
				}
				
				else if(p.Model.Equals(ObviBexer.S84Series))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.S84.gif"));
                    // The logo resource name ends in upper-case ".GIF"; it has to be written
                    // exactly so.
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.s84_big.GIF"));
					
					if(p.InterfaceType.Equals("LAN INTERFACE"))
					{
						btnMBInterfaceConf.Visible = true;
					}
				}
				else if(p.Model.Equals(ObviBexer.CTSeries))
				{
                    // CT series always shows the interface button and hides head-info; the OKI
                    // branch below uses the same images and button layout.
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.CT4xxi.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.CT_big.gif"));
						btnMBInterfaceConf.Visible = true;
					butPrinterHeadInfo.Visible = false;
				}
				else if(p.Model.Equals(ObviBexer.CW4Series))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.CW4.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.CW4_big.gif"));
						// CW4 hides both side buttons and turns off the graphics and format
						// download menu items; only the menu items change here, the toolbar
						// entries keep the defaults set above.
						btnMBInterfaceConf.Visible = false;
					butPrinterHeadInfo.Visible = false;
					graphicsDownloadToolStripMenuItem.Enabled = false;
					formatDownloadToolStripMenuItem.Enabled = false;
				}
				
				else if(p.Model.Equals(ObviBexer.D5Series))
				{
                    // D5, MB200I and MB400I all show the interface button and hide head-info, each
                    // with its own images.
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.D5xxi.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.D5_big.gif"));
						btnMBInterfaceConf.Visible = true;
					butPrinterHeadInfo.Visible = false;
				}
				
				else if(p.Model.Equals(ObviBexer.MB200I))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.mb200i.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.MB_big.gif"));
						btnMBInterfaceConf.Visible = true;
					butPrinterHeadInfo.Visible = false;
				}
				
				else if(p.Model.Equals(ObviBexer.MB400I))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.mb400i.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.MB4_big.gif"));
						btnMBInterfaceConf.Visible = true;
					butPrinterHeadInfo.Visible = false;
				}

				else if(p.Model.Equals(ObviBexer.DR308e))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.DR308e.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.DR_big.gif"));
					// DR308e and TG3 set the two buttons explicitly to the same values as the
					// baseline: interface hidden, head-info shown.
					btnMBInterfaceConf.Visible = false;
					butPrinterHeadInfo.Visible = true;
				}

				else if(p.Model.Equals(ObviBexer.OKIT400Series) || p.Model.Equals(ObviBexer.OKIT410Series))
				{
                    // The two OKI models are handled together and reuse the CT4xxi image and CT
                    // logo.
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.CT4xxi.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.CT_big.gif"));
					btnMBInterfaceConf.Visible = true;
					butPrinterHeadInfo.Visible = false;
				}
	
				else if(p.Model.Equals(ObviBexer.TG3Series))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.TG3.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.TG3_big.gif"));
					btnMBInterfaceConf.Visible = false;
					butPrinterHeadInfo.Visible = true;
				}

				else if(p.Model.Equals(ObviBexer.LTSeries))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.Lt408.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.LT408_big.gif"));								
					if(p.InterfaceType.Equals("LAN INTERFACE"))
					{
						btnMBInterfaceConf.Visible = true;
					}
				}
				else if(p.Model.Equals(ObviBexer.GY412))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.GY412.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.GY_big.gif"));								
					if(p.InterfaceType.Equals("LAN INTERFACE"))
					{
						btnMBInterfaceConf.Visible = true;
					}
				}
				else if(p.Model.Equals(ObviBexer.TH2Series))
				{
                    // TH2 is the only branch that also hides the configuration and label buttons;
                    // HT.gif is used for both the picture and the logo.
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.HT.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.HT.gif"));	
					butPrinterHeadInfo.Visible = false;	
					btnMBInterfaceConf.Visible = false;
					printerConfButton.Visible = false;
					labelConfButton.Visible = false;
				}
				else if(p.Model.Equals(ObviBexer.S84EXSeries))
				{
                    // S84EX and S86EX follow the LAN-only rule and use upper-case ".GIF" logo
                    // names like S84.
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.S84ex.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.s84ex_big.GIF"));
					
					if(p.InterfaceType.Equals("LAN INTERFACE"))
					{
						btnMBInterfaceConf.Visible = true;
					}
				}
				else if(p.Model.Equals(ObviBexer.S86EXSeries))
				{
                    printerImg.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.S86ex.gif"));
                    printerLogo.Image = new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.s86ex_big.GIF"));
					
					if(p.InterfaceType.Equals("LAN INTERFACE"))
					{
						btnMBInterfaceConf.Visible = true;
					}
				}
				else
				{
					// Unknown model: both pictures are cleared so images from a previously shown
					// printer do not remain, and the interface button is shown.
					printerImg.Image = null;
					printerLogo.Image = null;
					btnMBInterfaceConf.Visible = true;
				}

				// The first assignment replaces the old text and every later line appends with
				// Environment.NewLine. For a LAN printer this gives five lines: name, model, IP,
				// MAC and firmware; the firmware line has no trailing newline.
				txtInfoName.Text = LanguageStrings.Main_PrinterName +  " : " + p.PsName+Environment.NewLine;
				txtInfoName.Text += LanguageStrings.Main_Model +  " : " + p.Model +Environment.NewLine;
				if(p.InterfaceType.Equals("LAN INTERFACE"))
				{
					// IP and MAC lines are written only for the exact string "LAN INTERFACE"; an
					// InterfaceType matching none of the four strings gets just name, model and
					// firmware.
					txtInfoName.Text += LanguageStrings.Main_IPAddress +  " : " + p.IpAddr + Environment.NewLine;
					txtInfoName.Text += LanguageStrings.Main_MacAddress +  " : " + p.MacAddr + Environment.NewLine;
				}
				else if(p.InterfaceType.Equals("SERIAL INTERFACE"))
				{
					txtInfoName.Text += LanguageStrings.Main_SerialComm + Environment.NewLine;
					// The serial line reads port (speed,data bits,parity,stop bits), and parity
					// contributes only its element at index 0, so it must not be empty here.
					txtInfoName.Text += LanguageStrings.Main_ComPort + " : " + p.SerialCommSetting.PortName + " (" + p.SerialCommSetting.BitPerSecond + "," + p.SerialCommSetting.DataBits + "," + p.SerialCommSetting.Parity[0] + "," + p.SerialCommSetting.StopBits + ")" + Environment.NewLine;
				}
				else if(p.InterfaceType.Equals("PARALLEL INTERFACE"))
				{
					txtInfoName.Text += LanguageStrings.Main_LPTComm + Environment.NewLine;
					// The port is printed after a literal "LPT", so p.Port holds only the number:
					// a Port of 1 shows as LPT1.
					txtInfoName.Text += LanguageStrings.Main_LPTPort + " : LPT" + p.Port + Environment.NewLine;
				}
				else if(p.InterfaceType.Equals("USB INTERFACE"))
				{
                    // USBHelper.IsPortLPT decides which heading is used; these USB lines are fixed
                    // English text rather than LanguageStrings entries.
                    if (USBHelper.IsPortLPT(p.Port))
                    {
                        txtInfoName.Text += "USB2LPT Communication" + Environment.NewLine;
                    }
                    else
                    {
                        txtInfoName.Text += "USB Port Communication" + Environment.NewLine;
                    }
					txtInfoName.Text += "USB Port : " + USBHelper.GetPortDisplay(p.Port) + Environment.NewLine;
				}
				txtInfoName.Text += LanguageStrings.Main_FirmwareVersion + " : " + p.FirmwareVersion;


				// Scrollbars are reset to none first, so a horizontal bar left from an earlier
				// printer disappears when the new text fits.
				Graphics g = txtInfoName.CreateGraphics();
				txtInfoName.ScrollBars = ScrollBars.None;

				foreach(string s in txtInfoName.Lines)
				{
					// A bar is added only when a line's measured width, truncated to int, exceeds
					// the box width plus 5. With a 200-pixel box, a line measuring 205.9 gives 205
					// and no bar, while 206.0 adds one; the first such line ends the check.
					if(((int)g.MeasureString(s,txtInfoName.Font).Width) > (txtInfoName.Size.Width + 5))
					{
						txtInfoName.ScrollBars = ScrollBars.Horizontal;
						break;
					}
				}
				
				// The Graphics object from CreateGraphics is disposed after the loop, including
				// when the loop ends early at the break.
				g.Dispose();
				// When both side buttons are visible, head-info sits 5 pixels below the interface
				// button; otherwise it takes that button's position so no gap is left. Example:
				// interface button at Y=100 with height 30 puts head-info at Y=135.
				if(btnMBInterfaceConf.Visible && butPrinterHeadInfo.Visible)
					butPrinterHeadInfo.Location = new Point(btnMBInterfaceConf.Location.X, btnMBInterfaceConf.Location.Y + btnMBInterfaceConf.Height + 5);
				else
					butPrinterHeadInfo.Location = new Point(btnMBInterfaceConf.Location.X, btnMBInterfaceConf.Location.Y);
			}
		}

		/// <summary>
		/// Hides the collapsible panel bar and shows folderPanel with the given message in its
		/// place.
		/// </summary>
		private void displayFolderInfo(string msg)
		{
			collapsiblePanelBar1.Visible = false;
			folderPanel.InfoMessage = msg;
			folderPanel.Show();
		}

		/// <summary>
		/// Replaces the stored printer object in the node that matches by IP address, MAC address
		/// and PS name, then rebuilds that node's label. Only the direct children of mainTreeNode
		/// are examined, so printers inside folder nodes are not visited, and the first match ends
		/// the search.
		/// </summary>
		private void updateTreeNode(ObviBexer printer)
		{
			for(int i=0; i<mainTreeNode.Nodes.Count; i++)
			{
				// Each child's Tag is cast to ObviBexer, and a null Tag is skipped before the
				// three string comparisons.
				ObviBexer p = (ObviBexer)mainTreeNode.Nodes[i].Tag;
				if(p!=null)
				{
					if(	p.IpAddr.Equals(printer.IpAddr) && 
						p.MacAddr.Equals(printer.MacAddr) &&
						p.PsName.Equals(printer.PsName))
					{
						mainTreeNode.Nodes[i].Tag = printer;
                        // A new status object set to NOT_CONNECTED is passed to getPrinterAppMode.
                        // The label becomes "(Model - mode) PsName" with no status suffix, and the
                        // node colour is left unchanged.
                        StatusRequestDict status = new StatusRequestDict();
                        status.Status = StatusRequestDict.NOT_CONNECTED;
                        String printerMode = getPrinterAppMode(printer, status);
                        mainTreeNode.Nodes[i].Text = "(" + printer.Model + " - " + printerMode + ")" + " " + printer.PsName;
						return;
					}
				}
			}
		}

		/// <summary>
		/// A null status only clears the matching node's background colour, found by reference
		/// through FindTreeNodebyPrinter. Any other status goes to the recursive overload, which
		/// rewrites text, font and colour. Layout stays suspended for the whole update.
		/// </summary>
		public void updateTreeNodeStatus(ObviBexer printer, StatusRequestDict status)
		{
			// suspend all layout related stuffs
			mainTreeNode.TreeView.SuspendLayout();
            if (status == null)
            {
                System.Windows.Forms.TreeNode node = FindTreeNodebyPrinter(mainTreeNode, printer);
                if (node != null)
                {
                    node.BackColor = Color.Empty;
                }                
            }
            else
            {
                updateTreeNodeStatus(mainTreeNode, printer, status);
            }
			
			// resume all layout related stuffs
			mainTreeNode.TreeView.ResumeLayout( true );
		}

		/// <summary>
		/// Depth-first search that recurses into folder nodes and returns the first node whose Tag
		/// is the same object as printer. Because Tag is typed object, == here compares references
		/// rather than calling Equals. Returns null when nothing matches.
		/// </summary>
		private System.Windows.Forms.TreeNode FindTreeNodebyPrinter(System.Windows.Forms.TreeNode node, ObviBexer printer)
		{
			foreach (System.Windows.Forms.TreeNode childnode in node.Nodes)
			{
				if (childnode.ImageIndex == TREENODE_FOLDER_ICON)
				{
					System.Windows.Forms.TreeNode found = FindTreeNodebyPrinter(childnode, printer);
					if (found != null)
					{
						return found;
					}
				}
				else
				{
					if (childnode.Tag == printer)
					{
						return childnode;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Appends the four connection icons in the order LAN, Parallel, Serial, USB, so their
		/// indices in treeConnectionImageList follow that order after any images already present.
		/// The image sizes of both lists are set afterwards.
		/// </summary>
		private void addInterfaceIconToAssembly()
		{
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			treeConnectionImageList.Images.Add(new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.LAN.gif")));
			treeConnectionImageList.Images.Add(new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.Parallel.gif")));
			treeConnectionImageList.Images.Add(new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.Serial.gif")));
			treeConnectionImageList.Images.Add(new Bitmap(myAssembly.GetManifestResourceStream("obviBex.Resources.images.USB.gif")));

			treeImageList.ImageSize = new Size(21, 17);
			treeConnectionImageList.ImageSize = new Size(20, 16);
		}

		/// <summary>
		/// Records status.Status in gettingStatus before anything else, so status must not be null
		/// on entry. Folder children are searched recursively, and other children are compared with
		/// Equals. The return after a match leaves only the current level, so a match inside a
		/// folder does not stop the loops of the outer levels.
		/// </summary>
		public void updateTreeNodeStatus(TreeNode node, ObviBexer printer,StatusRequestDict status)
		{
			gettingStatus = status.Status;

			for(int i=0; i<node.Nodes.Count; i++)
			{
				if(node.Nodes[i].ImageIndex == TREENODE_FOLDER_ICON)
				{
					// it is a folder, so use recursive way find the printer
					updateTreeNodeStatus(node.Nodes[i], printer, status);
				}
				else
				{
					ObviBexer p = (ObviBexer)node.Nodes[i].Tag;
					if (p.Equals(printer))
					{
						// Every matched node gets a 12-pixel regular Arial font, whatever its
						// status.
						node.Nodes[i].NodeFont = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel); 
						if (status != null)
						{
							// Green is only a starting value; the colour is chosen again below
							// from the status text.
							node.Nodes[i].ForeColor = System.Drawing.Color.Green;
							// only update node text, not update IP address
							string printerMode = "";
							String psName = "";

							printerMode = getPrinterAppMode(printer, status);
							// The label starts as "(Model - mode) PsName"; a non-blank status then
							// appends a translated status in parentheses, giving for example
							// "(Model - mode) Name (Online)".
							psName = "(" + printer.Model + " - " + printerMode + ")" + " " + printer.PsName;		

							// Whitespace-only status text adds no suffix. Otherwise the status is
							// matched by substring in a fixed order and the first test that
							// matches chooses the text stored in the shared stat field.
							// SNMP_DISABLED is tested before ONLINE, so text containing both shows
							// the SNMP-disabled wording. Text matching no test is shown unchanged.
							if (status.Status.Trim().Length > 0)
							{
								if (status.Status.Contains(StatusRequestDict.SNMP_DISABLED))
								{
									stat = LanguageStrings.TreeOnlSNMPDisablDZ;
								}
								else if (status.Status.Contains(StatusRequestDict.ONLINE))
								{
									stat = LanguageStrings.STATUS_ONLINE;
								}
								else if (status.Status.Contains(StatusRequestDict.OFFLINE))
								{
									stat = LanguageStrings.STATUS_OFFLINE;
								}
								else if (status.Status.Contains(StatusRequestDict.SNMP_DISABLED))
								{
									stat = LanguageStrings.TreeOnlSNMPDisablDZ;
								}
								else if (status.Status.Contains(StatusRequestDict.NOT_CONNECTED))
								{
									stat = LanguageStrings.STATUS_NOT_CONNECTED;
								}
								else if (status.Status.Contains("Not Connected"))
								{
									stat = LanguageStrings.STATUS_NOT_CONNECTED;
								}
								else if (status.Status.Contains(CommandClass.UNEXPECTED_VALUE))
								{
									stat = LanguageStrings.TreeUnexpecValueDZ;
								}
								else if (status.Status.Contains("Online state : Standby (Wait to dispense/cut)"))
								{
									stat = LanguageStrings.TreeOnlStateDispCutDZ;
								}
								else if (status.Status.Contains("Online state : Wait to receive"))
								{
									stat = LanguageStrings.TreeWaitToRecDZ;
								}
								else if (status.Status.Contains("Online state : Analyzing/Editing"))
								{
									stat = LanguageStrings.TreeStatAlanyzEditDZ;
								}
								else if (status.Status.Contains("Online state : Printing"))
								{
									stat = LanguageStrings.TreestatPrintingDZ;
								}
								else
								{
									stat = status.Status;
								}
								psName = psName + " (" + stat + ")";
							}

                            // The colour is decided separately from the label text: ONLINE is
                            // tested first and gives green; OFFLINE, NOT_CONNECTED or ERROR give
                            // red; SNMP disabled gives green; anything else gives black.
                            if (status.Status.Contains(StatusRequestDict.ONLINE))
                            {
                                node.Nodes[i].ForeColor = System.Drawing.Color.Green;
                            }
                            else if (status.Status.Contains(StatusRequestDict.OFFLINE) || status.Status.Contains(StatusRequestDict.NOT_CONNECTED) || status.Status.Contains(StatusRequestDict.ERROR))
                            {
                                node.Nodes[i].ForeColor = System.Drawing.Color.Red;
                            }
                            else if (status.Status.Contains(StatusRequestDict.SNMP_DISABLED))
                            {
                                node.Nodes[i].ForeColor = System.Drawing.Color.Green;
                            }
                            else
                            {
                                node.Nodes[i].ForeColor = System.Drawing.Color.Black;
                            }


							node.Nodes[i].Text = psName;
							// The new printer object replaces the one in the Tag, so later
							// reference lookups such as FindTreeNodebyPrinter must use this
							// instance.
							node.Nodes[i].Tag = printer;

                            // previousStatus holds the trimmed status text of the most recently
                            // updated node.
                            previousStatus = status.Status.Trim();//backup previos state
						}
						else
						{
							// Without a status the label has no suffix, uses a trimmed PsName, and
							// is drawn in black.
							String printerMode = getPrinterAppMode(printer, status);

							node.Nodes[i].Text = "(" + printer.Model + " - " + printerMode + ")" + " " + printer.PsName.Trim();						
							node.Nodes[i].ForeColor = System.Drawing.Color.Black;
							node.Nodes[i].Tag = printer;
						}
                        // Refresh repaints the tree at once, even while the caller has layout
                        // suspended.
                        treeView.Refresh();
						return;
					}
				}
			}
		}

        public TreeNode SelectedTreeviewNode
        {
            // Returns whatever the tree has selected, which can be null.
            get { return treeView.SelectedNode; }
        }

        /// <summary>
        /// Clears and refills the shared treeArrayList on every call and returns that same
        /// instance, so a list already handed out changes on the next call.
        /// </summary>
        public ArrayList getMainTreeViewNodes()
		{
			treeArrayList.Clear();
			getTreeNodes(mainTreeNode);
			return treeArrayList;
		}

		public ObviBexer getCurrentSelectedPrinter()
		{
			// Returns the stored field; it is not read again from the tree selection.
			return currentSelectedPrinter;
		}

		// call recursively to find all printer nodes in treeview
		private void getTreeNodes(System.Windows.Forms.TreeNode node)
		{
			// Only leaf nodes are collected; a node with children is just recursed into. An empty
			// folder, or the globe node, reaches the leaf branch but is excluded by its icon.
			if(node.Nodes.Count > 0)
			{
				foreach(System.Windows.Forms.TreeNode n in node.Nodes)
				{
                    getTreeNodes(n);                   
				}
			}
			else
			{
				// A cast failure is swallowed, so a leaf whose Tag is not an ObviBexer is skipped.
				// A null Tag casts without error and is added as a null entry.
				try
				{
					if(node.ImageIndex != TREENODE_GLOBE_ICON && node.ImageIndex != TREENODE_FOLDER_ICON)
					{
						treeArrayList.Add((ObviBexer)node.Tag);
					}
				}
				catch(Exception)
				{
				}
			}
		}
        /// <summary>
        /// Returns a list of printers. Type 1=also in  project, 2=same model in SINGLE Group.  Type 3=same model in subgroups.
        /// </summary>
        /// <param name="model">string</param>
        /// <param name="type">integer</param>
        /// <returns>List of printers</returns>
        private List<ObviBexer> SelTreeviewPrinter(string model, int type)
        {
            // Dispatches on type 1, 2 or 3; any other value returns null rather than an empty
            // list, so callers must check for null.
            if (type == 1) // in project
            {
                return SameModelAll(model);
            }
            else if (type == 2) // same model in single group
            {
                return SameModelInGroup(model);
            }
            else if (type == 3) // same model in subgroups
            {
                return SameModelInSubGroups(model);
            }
            return null;
        }
        /// <summary>
        /// Find in group the printers that are the same model.  Return a list of printers.
        /// </summary>
        /// <param name="model">string</param>
        /// <returns>List of printers with same model</returns>
        private List<ObviBexer> SameModelInGroup(string model)
        {
            List<ObviBexer> itemList = new List<ObviBexer>();
            // The group is the parent of the selected node, so a node must be selected. A selected
            // top-level node has no parent and yields an empty list.
            TreeNode nodeParent = treeView.SelectedNode.Parent;
            if (nodeParent == null) { return itemList; }
           
            foreach (TreeNode n in nodeParent.Nodes)
            {
                // Only direct printer children count: folder and globe nodes, null Tags and other
                // models are skipped, and nested folders are not searched.
                if (n.ImageIndex != TREENODE_GLOBE_ICON && n.ImageIndex != TREENODE_FOLDER_ICON)
                {
                    if (n.Tag != null && model.Equals(((obviBex.ObviBexer)n.Tag).Model))
                    {
                        itemList.Add((obviBex.ObviBexer)(n.Tag));
                    }
                }
            }
            return itemList;
        }
        /// <summary>
        /// Returns a list of printers that are the same model as parameter i.e. same model in different Subgroups.
        /// </summary>
        /// <param name="model">string</param>
        /// <returns></returns>
        private List<ObviBexer> SameModelInSubGroups(string model)
        {
            List<ObviBexer> itemList = new List<ObviBexer>();
            // Starts from the selected node's parent like SameModelInGroup, but also adds the
            // matching printers that SubFolderPrinters returns for each folder child. Direct
            // printer children whose Model equals model are added as well, and globe nodes are
            // skipped.
            TreeNode nodeRoot = treeView.SelectedNode.Parent;
            if (nodeRoot == null) { return itemList; }

            foreach (TreeNode n in nodeRoot.Nodes)
            {
                if (n.ImageIndex != TREENODE_GLOBE_ICON)
                {
                    if (n.ImageIndex == TREENODE_FOLDER_ICON)
                    {
                        itemList.AddRange(SubFolderPrinters(n, model));
                    }
                    if (n.Tag != null && model.Equals(((obviBex.ObviBexer)n.Tag).Model)) 
                    {
                        itemList.Add((obviBex.ObviBexer)(n.Tag));
                    }
                }
            }
            // The result holds the printers from folders first, followed by direct children, in
            // the order the nodes appear, so the list order follows the tree layout.
            return itemList;
        }
	}
}
