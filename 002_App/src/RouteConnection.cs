/*
 * Combines an ActivityRunner, a NonNullPair and an optional chain of links into one
 * IdentifiedObject; only the runner is checked for null.
 */
using System;

internal sealed class RouteConnection : IdentifiedObject
{
    private readonly ActivityRunner runner;

    private readonly NonNullPair pair;

    private readonly ItemCollection4 links;

    public RouteConnection(ActivityRunner activityRunner, NonNullPair nonNullPair, ChainLink[] chain)
    {
        ActivityRunner runnerValue = activityRunner;
        if (activityRunner == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1645094350));
        }
        runner = runnerValue;
        this.pair = nonNullPair;
        SourceCollection collection = null;
        // A null chain leaves links null; otherwise the ChainLink array is passed to
        // SourceCollection as an IdentifiedObject array.
        if (chain != null)
        {
            IdentifiedObject[] items = chain;
            collection = new SourceCollection(items);
        }
        links = collection;
    }
}
