/// <summary>
/// Keeps the KeyParameters it is given, stored unchanged.
/// </summary>
internal sealed class CvaWrapper : fzo
{
    private readonly KeyParameters parameters;

    internal CvaWrapper(KeyParameters lp)
    {
        this.parameters = lp;
    }
}
