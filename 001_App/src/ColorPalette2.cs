using System.Drawing;

/// <summary>
/// The three colors default to Color.Empty.
/// </summary>
internal sealed class ColorPalette2
{
	private Color primary;

	private Color secondary;

	private Color tertiary;
}
