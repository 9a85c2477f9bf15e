/*
 * Presents an existing ISet through a read-only set base. Each query goes straight to the wrapped
 * set, so later changes to that set show through.
 */
using System;
using System.Collections.Generic;

internal sealed class ReadOnlySetView<T> : ReadOnlySetBase<T>
{
    private readonly ISet<T> set;

    /// <summary>
    /// Rejects null at once, so every later member can call the set without checking it.
    /// </summary>
    internal ReadOnlySetView(ISet<T> set)
    {
        if (set == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644894109));
        }
        this.set = set;
    }

    public override bool Contains(T item)
    {
        return this.set.Contains(item);
    }

    public override void CopyTo(T[] array, int arrayIndex)
    {
        this.set.CopyTo(array, arrayIndex);
    }

    public override int Count
    {
        get
        {
            return this.set.Count;
        }
    }

    /// <summary>
    /// Enumerates the live set, so changing it during enumeration follows the wrapped set's own
    /// rules.
    /// </summary>
    public override IEnumerator<T> GetEnumerator()
    {
        return this.set.GetEnumerator();
    }

    /// <summary>
    /// Set comparisons use the wrapped set's own equality, so the results match what that set
    /// reports when called directly.
    /// </summary>
    public override bool IsProperSubsetOf(IEnumerable<T> collection)
    {
        return this.set.IsProperSubsetOf(collection);
    }

    public override bool IsProperSupersetOf(IEnumerable<T> collection)
    {
        return this.set.IsProperSupersetOf(collection);
    }

    public override bool IsSubsetOf(IEnumerable<T> collection)
    {
        return this.set.IsSubsetOf(collection);
    }

    public override bool IsSupersetOf(IEnumerable<T> collection)
    {
        return this.set.IsSupersetOf(collection);
    }

    public override bool Overlaps(IEnumerable<T> collection)
    {
        return this.set.Overlaps(collection);
    }
}
