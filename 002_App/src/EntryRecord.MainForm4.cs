/// <summary>One entry of the tune data store. This part holds the entry's value (a Quantity or a text).</summary>
internal sealed partial class EntryRecord
{
    public object Value;
}
