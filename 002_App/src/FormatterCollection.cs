using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The formatter profiles the system report goes through (missing from the tree, written from its
/// caller): in the order given, and found by connection id.
/// </summary>
internal sealed class FormatterCollection : IEnumerable<TextFormatter>
{
    private readonly List<TextFormatter> formatters;

    public FormatterCollection(IList<TextFormatter> formatters)
    {
        this.formatters = new List<TextFormatter>(formatters);
    }

    /// <summary>The profile for the connection id, or null when there is none.</summary>
    public TextFormatter Find(string id)
    {
        return formatters.Find(formatter => formatter.GetId() == id);
    }

    public IEnumerator<TextFormatter> GetEnumerator()
    {
        return formatters.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
