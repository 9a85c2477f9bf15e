/// <summary>
/// What the connection asks to be registered with an upload: a name, a category and whether it is
/// shared.
/// </summary>
public sealed class ConnectionOptions18
{
    public string Name;

    public string Category;

    public bool Shared;
}

/// <summary>
/// The upload dialog's choices; a non-empty Name or Category, and Shared, override the
/// connection's.
/// </summary>
public sealed class DialogOptions
{
    public bool Compress;

    public int Quality;

    public bool Encrypt;

    public bool Optimize;

    public string Name;

    public string Category;

    public string Comment;

    public bool Shared;
}

/// <summary>
/// The kind of content an upload carries; it is sent as one byte.
/// </summary>
public enum ContentKind : byte
{
}

/// <summary>
/// The keys of an upload's metadata.
/// </summary>
internal enum Key : byte
{
    Name = 1,
    Category,
    Comment,
    Shared,
    Compress,
    Quality,
    Encrypt,
    Optimize
}
