/// <summary>
/// Generic ItemCollection8 subclass exposing one public, mutable value of type T0.
/// </summary>
internal sealed class ValueWrapper3<T0> :
    ItemCollection8
{
    public T0 Value;
}
