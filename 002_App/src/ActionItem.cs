/// <summary>A unit of measure (missing from the tree, written from its callers): its symbol.</summary>
internal class ActionItem
{
    private readonly string symbol;

    public ActionItem(string symbol)
    {
        this.symbol = symbol;
    }

    /// <summary>The symbol shown beside values in this unit.</summary>
    public string __na8813e8f2fb8f1323c8ebfb3()
    {
        return symbol;
    }
}
