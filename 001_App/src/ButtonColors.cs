using System.Diagnostics;
using System.Drawing;

/// <summary>
/// The colours of one state of a tool strip button: fill, border and text. Each is Color.Empty until
/// the palette's builder sets it.
/// </summary>
internal sealed class ButtonColors
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color background;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color border;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color text;

	/// <summary>The fill.</summary>
	internal Color bxbw()
	{
		return background;
	}

	internal void bxbw(Color value)
	{
		background = value;
	}

	/// <summary>The border.</summary>
	internal Color bxbx()
	{
		return border;
	}

	internal void bxbx(Color value)
	{
		border = value;
	}

	/// <summary>The text.</summary>
	internal Color bxby()
	{
		return text;
	}

	internal void bxby(Color value)
	{
		text = value;
	}
}
