using System.Diagnostics;
using System.Drawing;

/// <summary>
/// Eight Color fields, each Color.Empty until set. DebuggerBrowsable Never hides them from debugger
/// views.
/// </summary>
internal sealed class ColorPalette
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color firstColor;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color secondColor;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color thirdColor;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color fourthColor;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color fifthColor;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color sixthColor;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color seventhColor;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color eighthColor;
}
