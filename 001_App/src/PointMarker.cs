/// <summary>
/// The units of values that have none (missing from the tree, written from its callers): None
/// where no unit is known, Default for a plain number. Neither converts.
/// </summary>
internal static class PointMarker
{
	public static readonly ActionItem None = new ActionItem(string.Empty);

	public static readonly ActionItem Default = new ActionItem(string.Empty);
}
