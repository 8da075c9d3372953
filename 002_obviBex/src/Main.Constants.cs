/*
 * Shared static values for the main form: a logger, integer codes named for toolbar buttons and
 * tree-node icons, supported language codes, preference and language-resource holders, and a list
 * of IP strings.
 */
using log4net;
using obviBex.Utils;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace obviBex
{
	public partial class Main : System.Windows.Forms.Form
	{
		/// <summary>
		/// The logger is named after the declaring type, Main.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType); 

		/// <summary>
		/// These fields are public, static and not readonly, so any code can reassign them.
		/// </summary>
		public static int CONFIGURATION_BUTTON = 0;
		public static int LABEL_CONFIG_BUTTON = 1;
		public static int PRINT_HEAD_BUTTON = 2;

		/// <summary>
		/// Node icon codes run from 0 to 21 without repeats.
		/// </summary>
		public static int TREENODE_GLOBE_ICON = 0;
		public static int TREENODE_PRINTER_ICON = 1;
		public static int TREENODE_CL_ICON = 2;
		public static int TREENODE_CT_ICON = 3;
		public static int TREENODE_GT_ICON = 4;
		public static int TREENODE_MB_ICON = 5;
		public static int TREENODE_GL_ICON = 6;
		public static int TREENODE_FOLDER_ICON = 7;
		public static int TREENODE_LM_ICON = 8;
		public static int TREENODE_S84_ICON = 9;
		public static int TREENODE_DR308E_ICON = 10;
		public static int TREENODE_OKIDATA_ICON = 11;
		public static int TREENODE_M10E_ICON = 12;
		public static int TREENODE_M84SE_ICON = 13;
		public static int TREENODE_M84PRO_ICON = 14;
		public static int TREENODE_CG2_ICON = 15;
		public static int TREENODE_CG4_ICON = 16;
		public static int TREENODE_D5_ICON = 17;
		public static int TREENODE_CL6PLUS_ICON = 18;
		public static int TREENODE_CZ4_ICON = 19;
		public static int TREENODE_HR2_ICON = 20;
		public static int TREENODE_CW4_ICON = 21;
		/// <summary>
		/// Connection icon codes restart at 0, so they share values 0 to 3 with the node icons
		/// above.
		/// </summary>
		public static int TREENODE_LAN_ICON = 0;
		public static int TREENODE_PARALLEL_ICON = 1;
		public static int TREENODE_SERIAL_ICON = 2;
		public static int TREENODE_USB_ICON = 3;

		/// <summary>
		/// The six culture names include "zh-CHS" and "zh-CHT", the .NET names for Simplified and
		/// Traditional Chinese.
		/// </summary>
		public static string[] LangStrings = new string[] {"en", "zh-CHS", "zh-CHT", "it", "de", "ja"};

		/// <summary>
		/// Both stay null until some code assigns them, so reads before then get null.
		/// </summary>
		public static Preferences preferences = null; 
		public static ComponentResourceManager LangResources = null;

		/// <summary>
		/// Starts empty, and a List allows duplicate entries.
		/// </summary>
		public static List<string> ExistingIPs = new List<string>();
	}
}
