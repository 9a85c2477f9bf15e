/// <summary>
/// List of supported identifiers.
/// </summary>
internal sealed partial class SupportedIdList : IItemNamer, IItemCounter
{
    /// <summary>
    /// Starts with two identifiers already in the list.
    /// </summary>
    public List<uint> Ids = new List<uint>() { 261918u, 261986u };

    public SupportedIdList()
    {
    }
}
