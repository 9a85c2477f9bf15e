/*
 * Holds exactly one of three inputs, chosen by the constructor used: an ItemCollection5, a
 * TrustPathContext, or, only from inside the class, an ItemCollection4. Each constructor rejects a
 * null argument, and the two fields it does not set stay null.
 */
using System;

internal sealed class ConnectionFactory : IdentifiedObject, IBufferOwner
{
    private readonly ItemCollection5 items;

    private readonly TrustPathContext trustPath;

    private readonly ItemCollection4 itemList;

    public ConnectionFactory(ItemCollection5 collection)
    {
        if (collection == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1645100280));
        }
        items = collection;
    }

    public ConnectionFactory(TrustPathContext context)
    {
        if (context == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1645100227));
        }
        trustPath = context;
    }

    private ConnectionFactory(ItemCollection4 collection)
    {
        if (collection == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1645100234));
        }
        itemList = collection;
    }
}
