using System.Diagnostics;
using System.Drawing;

/// <summary>
/// Holds a start color and an end color, both hidden from debugger variable windows.
/// </summary>
internal sealed class GradientPair
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color startColor;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color endColor;
}
