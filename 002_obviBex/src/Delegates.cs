using System;
using System.Windows.Forms;
using obviBex.dialog;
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


    /// <summary>Adds a node to the printer tree.</summary>
    public delegate void DelegateAddNode(System.Windows.Forms.TreeNode node);

    /// <summary>Enables a task button again.</summary>
    public delegate void DelegateControlButton(int flag);

    /// <summary>Expands or collapses the printer tree.</summary>
    public delegate void DelegateExpandTreeView(bool flag, string str);

    /// <summary>Selects the printers of a model and type from the tree.</summary>
    public delegate System.Collections.Generic.List<ObviBexer> DelegateListObviBexerStrInt(string model, int type);

    /// <summary>Delegate with two strings.</summary>
    public delegate void DelegateStringString(string info, string status);

    /// <summary>Delegate with an index and a value.</summary>
    public delegate void DelegateIntInt(int idx, int value);

    /// <summary>Delegate with an index and a color.</summary>
    public delegate void DelegateIntColor(int idx, System.Drawing.Color value);

    /// <summary>Delegate with an index and a string.</summary>
    public delegate void DelegateIntString(int idx, string value);

    /// <summary>Delegate with a result object.</summary>
    public delegate void DelegateObject(object result);

}
