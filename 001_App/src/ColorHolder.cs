using System.Drawing;

/// <summary>
/// Color is a struct, so it defaults to Color.Empty.
/// </summary>
internal sealed class ColorHolder
{
	private Color color;

	/// <summary>The text of a disabled item.</summary>
	internal Color dqkg()
	{
		return color;
	}

	internal void dqkg(Color value)
	{
		color = value;
	}
}
