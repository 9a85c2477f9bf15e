/// <summary>
/// State subclass that stores one selected file entry.
/// </summary>
internal sealed class SelectionState : StateBase
{
	private Value128Holder.FileEntry selectedEntry;
}
