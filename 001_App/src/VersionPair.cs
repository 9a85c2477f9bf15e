/// <summary>
/// Immutable pair of major and minor version bytes, each from 0 to 255.
/// </summary>
internal readonly struct VersionPair
{
    public readonly byte Major;
    public readonly byte Minor;

    public VersionPair(byte major, byte minor)
    {
        Major = major;
        Minor = minor;
    }
}
