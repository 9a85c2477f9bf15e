/// <summary>
/// Abstract indexed piece source that holds Count items, each fetched with GetItem(index).
/// </summary>
internal abstract class ItemCollection : PieceSource
{
	public abstract Piece GetItem(int index);

	public abstract int Count { get; }
}
