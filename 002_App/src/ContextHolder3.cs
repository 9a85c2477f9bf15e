/// <summary>
/// Table accessor that stores the HashConstants2 it is given, even null.
/// </summary>
internal sealed class ContextHolder3 : TableAccessor
{
    private readonly HashConstants2 constants;
    public ContextHolder3(HashConstants2 constants)
    {
        this.constants = constants;
    }
}
