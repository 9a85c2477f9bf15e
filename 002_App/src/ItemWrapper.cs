/// <summary>
/// Wraps a table accessor around a serializer it is given.
/// </summary>
internal sealed class ItemWrapper : TableAccessor
{
    private readonly ISerializer Serializer;
    public ItemWrapper(ISerializer serializer) { Serializer = serializer; }
}
