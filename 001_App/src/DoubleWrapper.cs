/// <summary>
/// A mutable value type that holds a single double in Value.
/// </summary>
internal struct DoubleWrapper
{
    internal double Value;

    internal DoubleWrapper(double value)
    {
        Value = value;
    }
}
