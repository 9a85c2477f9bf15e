/// <summary>
/// Abstract qej subclass giving indexed CurvePoint2 entries, with Count marked SpecialName.
/// </summary>
internal abstract class EntrySource :
    qej
{
    public abstract CurvePoint2 GetEntry(int index);

    [System.Runtime.CompilerServices.SpecialName]
    public abstract int Count();
}
