/// <summary>
/// Passes 203 to the base, then calls edfj(1000) and dvoq(200) in that order.
/// </summary>
internal sealed class Profile231 : BufferedConfigBase
{
    public Profile231() : base(231)
    {
        edfj(1000);
        dvoq(200);
    }
}
