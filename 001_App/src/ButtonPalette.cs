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

	/// <summary>The arrow of a drop-down item.</summary>
	internal Color aqvo()
	{
		return firstColor;
	}

	internal void aqvo(Color value)
	{
		firstColor = value;
	}

	/// <summary>The drop-down background.</summary>
	internal Color aqvp()
	{
		return secondColor;
	}

	internal void aqvp(Color value)
	{
		secondColor = value;
	}

	/// <summary>The fill of a pressed menu item (the overflow button borrows it while pressed).</summary>
	internal Color aqvq()
	{
		return thirdColor;
	}

	internal void aqvq(Color value)
	{
		thirdColor = value;
	}

	/// <summary>The drop-down border and the frame of a check mark.</summary>
	internal Color aqvr()
	{
		return fourthColor;
	}

	internal void aqvr(Color value)
	{
		fourthColor = value;
	}

	/// <summary>The check mark.</summary>
	internal Color aqvs()
	{
		return fifthColor;
	}

	internal void aqvs(Color value)
	{
		fifthColor = value;
	}

	/// <summary>The background of a check mark.</summary>
	internal Color aqvt()
	{
		return sixthColor;
	}

	internal void aqvt(Color value)
	{
		sixthColor = value;
	}

	/// <summary>The image margin.</summary>
	internal Color aqvu()
	{
		return seventhColor;
	}

	internal void aqvu(Color value)
	{
		seventhColor = value;
	}
}
