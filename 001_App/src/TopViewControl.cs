/// <summary>
/// Offers one shared SingletonHolder instance, and ItemWrapper, which wraps one or more ipv values
/// in EmptyBoxes or, privately, an existing BoxCollection2.
/// </summary>
internal class SingletonHolder : BoxCollection4
{
    public static readonly SingletonHolder Default = new SingletonHolder();
}

internal sealed class ItemWrapper : ValueEquality
{
    private readonly BoxCollection2 items;

    private ItemWrapper(BoxCollection2 a)
    {
        items = a;
    }

    public ItemWrapper(ipv a)
    {
        items = new EmptyBoxes(
            a
        );
    }

    public ItemWrapper(params ipv[] a)
    {
        ValueEquality[] b = a;
        items = new EmptyBoxes(
            b
        );
    }
}
