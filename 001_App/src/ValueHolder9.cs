/// <summary>
/// Holds a readonly Identifier, either its default or the constructor argument.
/// </summary>
class ValueHolder9
{
    public readonly Identifier Value = default(Identifier);
    public ValueHolder9()
    {
    }
    public ValueHolder9(Identifier value)
    {
        this.Value = value;
    }
}
