using System.Diagnostics;
using System.Drawing;

/// <summary>
/// The colours of the status strip: its background, its text plain and highlighted, and the dots
/// of the sizing grip with their shadow.
/// </summary>
internal sealed class ActivityMonitor
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color background;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color selectedText;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color grip;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color gripShadow;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color text;

	/// <summary>The status strip background.</summary>
	internal Color swt()
	{
		return background;
	}

	internal void swt(Color value)
	{
		background = value;
	}

	/// <summary>The text of a highlighted item.</summary>
	internal Color swv()
	{
		return selectedText;
	}

	internal void swv(Color value)
	{
		selectedText = value;
	}

	/// <summary>The dots of the sizing grip.</summary>
	internal Color sww()
	{
		return grip;
	}

	internal void sww(Color value)
	{
		grip = value;
	}

	/// <summary>The shadow under the grip dots.</summary>
	internal Color swx()
	{
		return gripShadow;
	}

	internal void swx(Color value)
	{
		gripShadow = value;
	}

	/// <summary>The text.</summary>
	internal Color swy()
	{
		return text;
	}

	internal void swy(Color value)
	{
		text = value;
	}
}
