using System.Diagnostics;
using System.Drawing;

/// <summary>
/// The colours of the menu strip: background and text.
/// </summary>
internal sealed class TabColorScheme
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color background;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color text;

	/// <summary>The menu strip background.</summary>
	internal Color cldw()
	{
		return background;
	}

	internal void cldw(Color value)
	{
		background = value;
	}

	/// <summary>The text of its items.</summary>
	internal Color cldx()
	{
		return text;
	}

	internal void cldx(Color value)
	{
		text = value;
	}
}
