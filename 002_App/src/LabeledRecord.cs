/// <summary>
/// A named record of a report line (missing from the tree, written from its callers): the report
/// sets the content kind it found for the line on each of the line's records. Public, as the
/// public ConnectionOptions16 lists its records.
/// </summary>
public abstract class LabeledRecord
{
    private protected ContentKind2 kind;

    internal void GenericAction(ContentKind2 value)
    {
        kind = value;
    }
}
