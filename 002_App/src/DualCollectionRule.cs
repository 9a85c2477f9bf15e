/*
 * Holds a required primary collection of resolver bindings and an optional secondary collection of
 * session bindings, each built through SourceCollection. The enumerable overload materializes its
 * input before building.
 */
using System;
using System.Collections.Generic;

internal sealed class DualCollectionRule : IdentifiedObject
{
    private readonly ItemCollection4 primaryItems;
    private readonly ItemCollection4 secondaryItems;

    /// <summary>
    /// The array overload does no null check of its own. It passes sessions to CreateOptional,
    /// while the other overloads handle a missing session set themselves.
    /// </summary>
    public DualCollectionRule(ResolverBinding[] resolvers, params SessionBinding6[] sessions)
    {
        primaryItems = SourceCollection.Create(resolvers);
        secondaryItems = SourceCollection.CreateOptional(sessions);
    }

    public DualCollectionRule(IEnumerable<ResolverBinding> resolvers, IEnumerable<SessionBinding6> sessions)
    {
        if (resolvers == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644818965));
        }
        primaryItems = SourceCollection.Create(RecordCollection.Materialize(resolvers));
        // A null session set leaves secondaryItems null rather than empty, so readers must allow
        // for null.
        if (sessions != null)
        {
            secondaryItems = SourceCollection.Create(RecordCollection.Materialize(sessions));
        }
    }

    public DualCollectionRule(IReadOnlyCollection<ResolverBinding> resolvers, IReadOnlyCollection<SessionBinding6> sessions)
    {
        if (resolvers == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644819172));
        }
        primaryItems = SourceCollection.Create(resolvers);
        if (sessions != null)
        {
            secondaryItems = SourceCollection.Create(sessions);
        }
    }
}
