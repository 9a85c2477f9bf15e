using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Applies the program's theme to a screen once its controls exist (missing from the tree,
/// written from its callers). Only dark mode changes the designer colours, and the .NET Framework
/// has no dark mode, so a screen keeps its designer colours here.
/// </summary>
internal static class ItemTagTable
{
	internal static void Apply(Control root)
	{
		if (!Application.IsDarkModeEnabled)
		{
			return;
		}
		foreach (Control control in root.Controls)
		{
			control.BackColor = Color.FromArgb(32, 32, 32);
			control.ForeColor = Color.White;
			Apply(control);
		}
	}

	internal static void cokp(Control root)
	{
		Apply(root);
	}
}
