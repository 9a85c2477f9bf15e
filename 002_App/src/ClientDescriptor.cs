/// <summary>
/// The descriptor of a client, as the analysis of the report gives it (missing from the tree,
/// written from its callers): a status and flags, both 0 when there is nothing to report.
/// </summary>
public class ClientDescriptor
{
    private int status;

    private int flags;

    public int GetStatus()
    {
        return status;
    }

    public int GetFlags()
    {
        return flags;
    }

    public override string ToString()
    {
        return "status " + status + ", flags " + flags;
    }
}
