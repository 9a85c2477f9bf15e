/// <summary>
/// Passes 209 to the base, then sets a timeout of 1000 and an interval of 200 in the base's units.
/// </summary>
internal sealed class ProtocolDefaults : BufferedConfigBase
{
    public ProtocolDefaults() : base(209)
    {
        SetTimeout(1000);
        SetInterval(200);
    }
}
