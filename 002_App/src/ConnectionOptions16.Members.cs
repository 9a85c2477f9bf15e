/// <summary>
/// Members of ConnectionOptions16 its callers use that are missing from the tree (written from the
/// constructor, ToString and the system report): the setters the constructor calls, the profile
/// number and page file path of a report line, and its description.
/// </summary>
public sealed partial class ConnectionOptions16
{
    internal void ccos(ClientDescriptor value)
    {
        descriptor = value;
    }

    internal void ccos(TaggedId value)
    {
        taggedId = value;
    }

    internal int GetProfileId()
    {
        return number;
    }

    internal string GetPath()
    {
        return text1;
    }

    internal string Describe(string file, string what)
    {
        return ccos(file, what);
    }

    /// <summary>
    /// The line's text: its descriptor, then the profile's name and the page file's text where
    /// they are given (ToString gives neither).
    /// </summary>
    internal string ccos(string file, string what)
    {
        string text = descriptor != null ? descriptor.ToString() : string.Empty;
        if (what != null)
        {
            text += " " + what;
        }
        if (file != null)
        {
            text += System.Environment.NewLine + file;
        }
        return text;
    }
}
