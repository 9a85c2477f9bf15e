/// <summary>
/// Collection of strings holding an integer code fixed at construction.
/// </summary>
internal sealed class CodedResult : CollectionBase<string>
{
    private readonly int code;

    public CodedResult(int a) : base((ClassRuntime)12290)
    {
        code = a;
    }
}
