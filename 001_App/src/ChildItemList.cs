/*
 * Pairs a list of ResourceWrapper2 candidates with an AttributeCollection, storing both references
 * exactly as the constructor receives them, with no null checks.
 */
using System.Collections.Generic;

internal sealed class ChildItemList
{
    private readonly System.Collections.Generic.IList<ResourceWrapper2> _Candidates;
    private readonly AttributeCollection _ThrowawayLoggerFactory;

    public ChildItemList(IList<ResourceWrapper2> candidates, AttributeCollection throwawayLoggerFactory)
    {
        this._Candidates = candidates;
        this._ThrowawayLoggerFactory = throwawayLoggerFactory;
    }
}
