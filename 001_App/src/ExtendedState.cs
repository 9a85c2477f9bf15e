/// <summary>
/// Holds a level byte. Passes 160 to its base, then sets a timeout of 1000 and an interval of 200.
/// </summary>
internal sealed class ExtendedState : EntityBase2
{
    public byte Level;

    public ExtendedState() : base(160)
    {
        SetTimeout(1000);
        SetInterval(200);
    }
}
