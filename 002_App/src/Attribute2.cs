/// <summary>
/// One table of a strike schedule (missing from the tree, written from its callers): the tune's
/// entry that holds it, listed by the entry's name.
/// </summary>
internal sealed class Attribute2
{
    public readonly EntryRecord Entry;

    public Attribute2(EntryRecord entry)
    {
        Entry = entry;
    }

    public override string ToString()
    {
        return Entry.Name;
    }
}
