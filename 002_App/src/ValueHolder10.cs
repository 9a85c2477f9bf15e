/// <summary>
/// Wraps one value of any type in a readonly field set once at construction.
/// </summary>
internal sealed class ValueHolder10<T0> : Holder3
{
	public readonly T0 Value;

	public ValueHolder10(T0 value)
	{
		Value = value;
	}
}
