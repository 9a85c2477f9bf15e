/*
 * Holds a collection of formatted labels along with a mode byte and two kind settings, which
 * default to Default and Any.
 */
using System.Collections.ObjectModel;

internal sealed partial class CollectionHolder : SizedBuffer<Collection<FormattedLabel>>
{
    public byte Mode;
    private Collection<FormattedLabel> _items;
    public PrimaryKind Primary = PrimaryKind.Default;
    public SecondaryKind Secondary = SecondaryKind.Any;

    /// <summary>
    /// Passes 25 to the base, then sets a timeout of 2000 and an interval of 200.
    /// </summary>
    public CollectionHolder() : base(25)
    {
        SetTimeout(2000);
        SetInterval(200);
    }
}
