internal sealed class Profile203 : BufferedConfigBase
{
    /// <summary>
    /// Profile identifier 203 with the same 1000 and 200 settings as its siblings.
    /// </summary>
    public Profile203() : base(203)
    {
        edfj(1000);
        dvoq(200);
    }
}
