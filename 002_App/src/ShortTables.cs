/// <summary>
/// Private static readonly short and byte tables shared by all instances.
/// </summary>
internal sealed class ShortTables
{
    private static readonly short[] shorts;
    private static readonly byte[] bytes;
}
