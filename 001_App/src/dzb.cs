/// <summary>
/// The arithmetic helper an MpiLayout makes for its bit length (missing from the tree, written from
/// its caller, which only creates it).
/// </summary>
internal sealed class dzb
{
    private readonly int _bitLength;

    internal dzb(int bitLength)
    {
        _bitLength = bitLength;
    }
}
