using System.Diagnostics;
using System.Drawing;

/// <summary>
/// Stores tool strip drawing colors in private fields. Each color is read and written through a
/// pair of same-named methods rather than a property: the no-argument overload returns the color,
/// and the one-argument overload replaces it. The setters accept any Color without checks.
/// </summary>
internal sealed class ColorPalette
{
	/// <summary>
	/// Hidden from debugger variable windows, so inspect it by calling xuz instead.
	/// </summary>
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

	/// <summary>The tool strip background.</summary>
	internal Color xuz()
	{
		// Color is a struct, so the caller gets its own copy of the stored value.
		return firstColor;
	}

	/// <summary>
	/// The overload that takes a value acts as the setter and stores the color unchanged.
	/// </summary>
	internal void xuz(Color value)
	{
		firstColor = value;
	}

	/// <summary>The tool strip border.</summary>
	internal Color xva()
	{
		return secondColor;
	}

	internal void xva(Color value)
	{
		secondColor = value;
	}

	/// <summary>The dots of the move grip.</summary>
	internal Color xvb()
	{
		return thirdColor;
	}

	internal void xvb(Color value)
	{
		thirdColor = value;
	}

	/// <summary>The overflow button.</summary>
	internal Color xvc()
	{
		return fourthColor;
	}

	internal void xvc(Color value)
	{
		fourthColor = value;
	}

	/// <summary>The separator line.</summary>
	internal Color xve()
	{
		return sixthColor;
	}

	internal void xve(Color value)
	{
		sixthColor = value;
	}

	/// <summary>The separator's second line.</summary>
	internal Color xvf()
	{
		return seventhColor;
	}

	internal void xvf(Color value)
	{
		seventhColor = value;
	}
}
