using System;

/// <summary>
/// Detects the content kind of a page file's text (missing from the tree, written from its caller,
/// the system report): the first line names the kind; default when it names none.
/// </summary>
internal static class Check
{
    internal static ContentKind2 Detect(string text)
    {
        string firstLine = text.Split(new[] { '\r', '\n' }, 2)[0].Trim();
        return Enum.TryParse(firstLine, true, out ContentKind2 kind) ? kind : default;
    }
}
