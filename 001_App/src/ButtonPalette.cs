using System.Diagnostics;
using System.Drawing;

/// <summary>
/// Seven Color fields, each Color.Empty until set. DebuggerBrowsable Never hides them from debugger
/// views, so read them through the public surface.
/// </summary>
internal sealed class ButtonPalette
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
}
