using System;
using System.Windows.Forms;
using obviBex.dialog;
using obviBex.print;
using obviBex.APICommand.FontCommands;
using obviBex.com.brireren.dev;

namespace obviBex
{
	/// <summary>
	/// Delegate to update the root of the Tree.
	/// </summary>
	/// <param name="printer">object of the printer describing the rootnode.</param>
	/// <param name="status">printer status</param>
	public delegate void DelegateUpdateTreeNode(ObviBexer printer, StatusRequestDict status);

    /// <summary>
    /// void Delegate
    /// </summary>
	public delegate void DelegateVoid();

}
