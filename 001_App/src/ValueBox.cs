/// <summary>
/// Immutable holder for one value; the field is readonly, but a reference-type value can still
/// change inside.
/// </summary>
internal sealed class ValueBox<T0> : ResourceSlot
{
    public readonly T0 Value;

    public ValueBox(T0 a)
    {
        Value = a;
    }
}
