using System.Diagnostics;
using System.Drawing;

/// <summary>
/// The colours of a checked tool strip button under the pointer: fill, border and text.
/// </summary>
internal sealed class BorderColorHolder
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color background;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color border;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color text;

	/// <summary>The fill.</summary>
	internal Color bfpf()
	{
		return background;
	}

	internal void bfpf(Color value)
	{
		background = value;
	}

	/// <summary>The border.</summary>
	internal Color bfpg()
	{
		return border;
	}

	internal void bfpg(Color value)
	{
		border = value;
	}

	/// <summary>The text.</summary>
	internal Color bfph()
	{
		return text;
	}

	internal void bfph(Color value)
	{
		text = value;
	}
}
