using System.Diagnostics;
using System.Drawing;

/// <summary>
/// The colours of a drop-down item under the pointer.
/// </summary>
internal sealed class ChangeNotifier
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color arrow;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color checkMark;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color checkBackground;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color background;

	/// <summary>The arrow.</summary>
	internal Color cyet()
	{
		return arrow;
	}

	internal void cyet(Color value)
	{
		arrow = value;
	}

	/// <summary>The check mark.</summary>
	internal Color cyeu()
	{
		return checkMark;
	}

	internal void cyeu(Color value)
	{
		checkMark = value;
	}

	/// <summary>The background of a check mark.</summary>
	internal Color cyev()
	{
		return checkBackground;
	}

	internal void cyev(Color value)
	{
		checkBackground = value;
	}

	/// <summary>The fill of the item.</summary>
	internal Color cyew()
	{
		return background;
	}

	internal void cyew(Color value)
	{
		background = value;
	}
}
