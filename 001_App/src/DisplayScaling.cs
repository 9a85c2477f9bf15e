/// <summary>
/// The program's display-scaling setting (missing from the tree, written from its caller): null
/// while no setting was made, so callers take their default.
/// </summary>
internal static class DisplayScaling
{
	internal static bool? AutoScale;

	internal static bool? GetAutoScale()
	{
		return AutoScale;
	}
}
