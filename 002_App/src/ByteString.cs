internal sealed partial class ByteString : ReaderBase
{
    /// <summary>
    /// Static array of 64 slots, shared by every instance.
    /// </summary>
    private static readonly ByteString[] Cache = new ByteString[64];

    private readonly byte[] Bytes;
    private string Text = null;

    /// <summary>
    /// The value is checked, encoded, and its encoded byte length checked before anything is
    /// stored, so Bytes and Text are set together or not at all.
    /// </summary>
    public ByteString(string s)
    {
        CheckValue(s);
        byte[] bytes = Encode(s);
        CheckLength(bytes.Length);
        Bytes = bytes;
        Text = s;
    }

    /// <summary>
    /// Skips every check and stores both forms as given.
    /// </summary>
    private ByteString(byte[] b, string s) { Bytes = b; Text = s; }

    public override string ToString()
    {
        string s = GetText();
        return s;
    }

    internal sealed class EmptyMarker : TypedHandle
    {
        internal static readonly TypedHandle Instance = new ByteString.EmptyMarker();
    }
}
