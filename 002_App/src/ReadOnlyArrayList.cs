/*
 * Exposes an array through the read-only and the changeable list and collection interfaces without
 * copying it. Every member is an explicit interface implementation, so callers reach it only
 * through an interface. Reads, counts, searches and copies go straight to the array. Each member
 * that would add, remove, clear or set throws NotSupportedException, while IsReadOnly and
 * IsFixedSize report true.
 */
using System;
using System.Collections;
using System.Collections.Generic;

internal sealed class ReadOnlyArrayList<T> : IEnumerable, ICollection, IList, IEnumerable<T>, IReadOnlyCollection<T>, IReadOnlyList<T>, ICollection<T>, IList<T>
{
    private readonly T[] items;

    /// <summary>
    /// Keeps the caller's own array, so later writes to that array show through this list.
    /// </summary>
    public ReadOnlyArrayList(T[] items)
    {
        this.items = items;
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return ((IEnumerable)this.items).GetEnumerator();
    }

    int ICollection.Count
    {
        get
        {
            return this.items.Length;
        }
    }

    bool ICollection.IsSynchronized
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Returns this instance as the lock object. Because IsSynchronized is false, callers that need
    /// locking must lock on it themselves.
    /// </summary>
    object ICollection.SyncRoot
    {
        get
        {
            return this;
        }
    }

    /// <summary>
    /// Hands the copy to the array, so a null, too small or wrongly typed target throws the array's
    /// own exceptions.
    /// </summary>
    void ICollection.CopyTo(Array array, int index)
    {
        ((ICollection)this.items).CopyTo(array, index);
    }

    /// <summary>
    /// Value-type elements are boxed on read. An index outside 0 to Length-1 throws the array's
    /// IndexOutOfRangeException.
    /// </summary>
    object IList.this[int index]
    {
        get
        {
            return this.items[index];
        }
        set
        {
            throw new NotSupportedException();
        }
    }

    bool IList.IsFixedSize
    {
        get
        {
            return true;
        }
    }

    bool IList.IsReadOnly
    {
        get
        {
            return true;
        }
    }

    int IList.Add(object value)
    {
        throw new NotSupportedException();
    }

    void IList.Clear()
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Uses the array's non-generic search, which compares with Equals.
    /// </summary>
    bool IList.Contains(object value)
    {
        return ((IList)this.items).Contains(value);
    }

    /// <summary>
    /// Returns -1 when the value is absent; for example, looking for 7 in [3, 5] gives -1.
    /// </summary>
    int IList.IndexOf(object value)
    {
        return ((IList)this.items).IndexOf(value);
    }

    void IList.Insert(int index, object value)
    {
        throw new NotSupportedException();
    }

    void IList.Remove(object value)
    {
        throw new NotSupportedException();
    }

    void IList.RemoveAt(int index)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Single-dimension arrays implement IEnumerable&lt;T&gt;, so this cast succeeds for any T[].
    /// </summary>
    IEnumerator<T> IEnumerable<T>.GetEnumerator()
    {
        return ((IEnumerable<T>)this.items).GetEnumerator();
    }

    int IReadOnlyCollection<T>.Count
    {
        get
        {
            return this.items.Length;
        }
    }

    T IReadOnlyList<T>.this[int index]
    {
        get
        {
            return this.items[index];
        }
    }

    int ICollection<T>.Count
    {
        get
        {
            return this.items.Length;
        }
    }

    bool ICollection<T>.IsReadOnly
    {
        get
        {
            return true;
        }
    }

    void ICollection<T>.Add(T item)
    {
        throw new NotSupportedException();
    }

    void ICollection<T>.Clear()
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Uses the array's generic search, which compares with EqualityComparer&lt;T&gt;.Default.
    /// </summary>
    bool ICollection<T>.Contains(T item)
    {
        return ((ICollection<T>)this.items).Contains(item);
    }

    void ICollection<T>.CopyTo(T[] array, int arrayIndex)
    {
        ((ICollection<T>)this.items).CopyTo(array, arrayIndex);
    }

    bool ICollection<T>.Remove(T item)
    {
        throw new NotSupportedException();
    }

    T IList<T>.this[int index]
    {
        get
        {
            return this.items[index];
        }
        // Setting is refused even though the getter works, so elements cannot be changed through
        // this view.
        set
        {
            throw new NotSupportedException();
        }
    }

    int IList<T>.IndexOf(T item)
    {
        return ((IList<T>)this.items).IndexOf(item);
    }

    void IList<T>.Insert(int index, T item)
    {
        throw new NotSupportedException();
    }

    void IList<T>.RemoveAt(int index)
    {
        throw new NotSupportedException();
    }
}
