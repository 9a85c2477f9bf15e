/// <summary>
/// A formatter profile of the settings (missing from the tree, written from its caller, the system
/// report): the connection id it is for and the key its readings are read with.
/// </summary>
internal sealed class TextFormatter
{
    private readonly string id;

    private readonly string key;

    /// <summary>The empty profile the palette host (ServiceHost3) keeps; nothing reads it.</summary>
    public TextFormatter() : this(string.Empty, string.Empty)
    {
    }

    public TextFormatter(string id, string key)
    {
        this.id = id;
        this.key = key;
    }

    public string GetId()
    {
        return id;
    }

    public string GetKey()
    {
        return key;
    }

    public override string ToString()
    {
        return id + " (" + key + ")";
    }
}
