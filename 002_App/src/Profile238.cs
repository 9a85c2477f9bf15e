/// <summary>
/// Passes 238 to the base, then calls edfj(1000) and dvoq(200) in that order.
/// </summary>
internal sealed class Profile238 : BufferedConfigBase
{
    public Profile238() : base(238)
    {
        edfj(1000);
        dvoq(200);
    }
}
