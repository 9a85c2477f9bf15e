/// <summary>
/// Holds an item collection, either passed in directly or built by SourceCollection from handlers.
/// </summary>
internal sealed class ItemListHolder : IdentifiedObject
{
	private readonly ItemCollection4 items;
	private ItemListHolder(ItemCollection4 a)
	{
		items = a;
	}
	public ItemListHolder(RequestHandler9[] a)
	{
		items = SourceCollection.Create(a);
	}
}
