using System.Diagnostics;
using System.Drawing;

/// <summary>
/// The fill of the overflow button while it is pressed.
/// </summary>
internal sealed class EventSink
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color background;

	/// <summary>The fill.</summary>
	internal Color aqjb()
	{
		return background;
	}

	internal void aqjb(Color value)
	{
		background = value;
	}
}
