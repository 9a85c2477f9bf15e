using System.Diagnostics;
using System.Drawing;

/// <summary>
/// The colours of a pressed tool strip button: fill and text.
/// </summary>
internal sealed class ValueProvider
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color background;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color text;

	/// <summary>The fill.</summary>
	internal Color cxls()
	{
		return background;
	}

	internal void cxls(Color value)
	{
		background = value;
	}

	/// <summary>The text.</summary>
	internal Color cxlt()
	{
		return text;
	}

	internal void cxlt(Color value)
	{
		text = value;
	}
}
