/// <summary>
/// Renders as a resolved prefix followed by the __n541cec09a1fee9f81522915f() integer, formatted
/// with a second resolved format string.
/// </summary>
internal sealed class IndexedLabel : AddressResolver
{
    public override string? ToString()
    {
        string? b = StringResolver2.tec(-1666951952);
        int a = __n541cec09a1fee9f81522915f();
        string g =
            b
            + a.ToString(StringResolver2.tec(-1667201672));
        return g;
    }
}
