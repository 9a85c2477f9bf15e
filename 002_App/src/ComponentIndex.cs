/*
 * Builds a lookup from long keys to indexed nodes, plus a list that keeps the keys in the order
 * they were added.
 */
using System.Collections.Generic;

internal sealed class ComponentIndex
{
    private readonly System.Collections.Generic.IDictionary<long, IndexedNode> Entries;
    private readonly System.Collections.Generic.IList<long> order;

    /// <summary>
    /// The private constructor takes the given collections as they are, without copying them.
    /// </summary>
    private ComponentIndex(
        System.Collections.Generic.IDictionary<long, IndexedNode> entries,
        System.Collections.Generic.IList<long> order)
    {
        Entries = entries;
        this.order = order;
    }

    /// <summary>
    /// ValueResolver nodes are skipped. Every other node must be an IndexedNode or a
    /// DuplicateKeyException is thrown, and its key comes from efyv().axtk().
    /// </summary>
    public ComponentIndex(System.Collections.Generic.IEnumerable<ChainBase> nodes)
    {
        Entries = new System.Collections.Generic.Dictionary<long, IndexedNode>();
        order = new System.Collections.Generic.List<long>();
        foreach (ChainBase node in nodes)
        {
            if (!((object)node is ValueResolver))
            {
                IndexedNode indexed = (object)node as IndexedNode;
                if (indexed == null)
                {
                    throw new DuplicateKeyException(Platform.buwz((object)node) + StringCache.LookupString(-1644766072));
                }
                long key = indexed.efyv().axtk();
                // Dictionary.Add throws ArgumentException when two nodes give the same key.
                // Because it runs before order.Add, the list never gains a key the dictionary
                // lacks.
                Entries.Add(key, indexed);
                order.Add(key);
            }
        }
    }
}
