/// <summary>
/// A string collection for a header, with a public critical flag and a private length and type,
/// that passes its runtime class to the base.
/// </summary>
internal sealed class SignatureHeader : CollectionBase<string>
{
    public bool Critical;
    private readonly int _length;
    private readonly byte _type;

    public SignatureHeader(int length, byte type, bool critical) : base(ClassRuntime.SignatureHeader)
    {
        Critical = critical;
        _length = length;
        _type = type;
    }
}
