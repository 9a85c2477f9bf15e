using System.Drawing;

internal static class GeometryUtil
{
	/// <summary>Whether a rectangle covers no area: a hidden sizing grip has empty bounds.</summary>
	internal static bool cbqf(Rectangle rectangle)
	{
		return rectangle.Width <= 0 || rectangle.Height <= 0;
	}
}
