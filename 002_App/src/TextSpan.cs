/// <summary>
/// One table of the tune as the table editor window lists it (missing from the tree, written from its
/// callers): the name shown in the window's table list and the entry that holds the table.
/// </summary>
internal sealed class TextSpan
{
    public string text;

    public EntryRecord entry;
}
