using System.Drawing;

/// <summary>
/// Color is a struct, so it defaults to Color.Empty.
/// </summary>
internal sealed class ColorHolder
{
	private Color color;
}
