/// <summary>One entry of the tune data store. This part holds the entry's value (a Quantity, a text or a table of values).</summary>
internal sealed partial class EntryRecord
{
    public object Value;
}
