/// <summary>
/// Fixed-size array of ShortLookupTable objects in which each slot gets its own new table; a size
/// of zero gives an empty array.
/// </summary>
internal sealed class ItemPool
{
    internal readonly ShortLookupTable[] Items;

    internal ItemPool(int size)
    {
        this.Items = new ShortLookupTable[size];
        for (int i = 0; i < size; i++)
        {
            this.Items[i] = new ShortLookupTable();
        }
    }
}
