/// <summary>
/// Stores one value of type T in a public readonly field that is set once at construction.
/// </summary>
internal sealed class TypedValueHolder<T> : ValueHolder9
{
	public readonly T Value2;

	public TypedValueHolder(T value)
	{
		Value2 = value;
	}
}
