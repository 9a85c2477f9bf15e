internal sealed partial class DataDocument : IRecordReader
{
    public int version;

    public int revision;

    public int flags;

    public System.DateTime createdUtc;

    public string? title;

    public System.Collections.Generic.List<dmg> entries;

    /// <summary>
    /// A new document is stamped with the current UTC time and starts with an empty entry list.
    /// </summary>
    public DataDocument()
    {
        createdUtc = System.DateTime.UtcNow;
        entries = new System.Collections.Generic.List<dmg>();
    }

    /// <summary>
    /// The path and byte-array constructors both pass a stream to the same reader method, and the
    /// stream is disposed once that method returns or throws.
    /// </summary>
    public DataDocument(string a)
    {
        using (System.IO.Stream b = System.IO.File.OpenRead(a))
        {
            __n40756c874ec0cfbe2b666758(b);
        }
    }

    public DataDocument(byte[] a)
    {
        using (System.IO.MemoryStream b = new System.IO.MemoryStream(
            a
        ))
        {
            __n40756c874ec0cfbe2b666758(b);
        }
    }
}
