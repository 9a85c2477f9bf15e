using System.Drawing;

/// <summary>
/// The three colors default to Color.Empty.
/// </summary>
internal sealed class ColorPalette2
{
	private Color primary;

	private Color secondary;

	private Color tertiary;

	/// <summary>The fill.</summary>
	internal Color yrj()
	{
		return primary;
	}

	internal void yrj(Color value)
	{
		primary = value;
	}

	/// <summary>The border.</summary>
	internal Color yrk()
	{
		return secondary;
	}

	internal void yrk(Color value)
	{
		secondary = value;
	}

	/// <summary>The text.</summary>
	internal Color yrl()
	{
		return tertiary;
	}

	internal void yrl(Color value)
	{
		tertiary = value;
	}
}
