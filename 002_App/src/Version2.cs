/// <summary>
/// Immutable value pairing one-byte major and minor numbers with a 32-bit build number.
/// </summary>
internal readonly struct Version2
{
    public readonly byte major;
    public readonly byte minor;
    public readonly uint build;
    public Version2(byte majorValue, byte minorValue, uint buildValue)
    {
        major = majorValue;
        minor = minorValue;
        build = buildValue;
    }
}
