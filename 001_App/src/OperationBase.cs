/// <summary>
/// Base of what a live table window's channel reads its values from (missing from the tree, written
/// from its callers): the smallest step its values can take.
/// </summary>
internal abstract class OperationBase
{
	public abstract Quantity GetResolution();
}
