/// <summary>
/// Holds one value of type T, fixed at construction.
/// </summary>
internal sealed class ValueHolder2<T> : HolderBase
{
    public readonly T Value;

    public ValueHolder2(T value)
    {
        this.Value = value;
    }
}
