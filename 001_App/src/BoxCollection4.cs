/*
 * Keeps a fixed array of ValueEquality items, with optional index records, and exposes it as a
 * read-only enumerable collection. The constructors differ only in where the array comes from: the
 * shared empty array, a single item, a copy of a caller's array, the elements of a BoxBuilder, or
 * a caller's array used as it is. Indexes are built only when the caller asks for them and there
 * is more than one item. Otherwise indexes stay null.
 */
using System;
using System.Collections;
using System.Collections.Generic;

internal abstract partial class BoxCollection4 : Asn1Container, IReadOnlyCollection<ValueEquality>, IEnumerable<ValueEquality>, IEnumerable
{
    /// <summary>
    /// Not reassigned after construction. Count and the enumerator read this array directly.
    /// </summary>
    internal readonly ValueEquality[] items;

    internal BaseRecord[] indexes;

    protected internal BoxCollection4()
    {
        items = BoxBuilder.Empty;
        indexes = null;
    }

    protected internal BoxCollection4(ValueEquality attribute)
    {
        if (attribute == null)
        {
            throw new ArgumentNullException("attribute");
        }
        items = new ValueEquality[1] { attribute };
        indexes = null;
    }

    protected internal BoxCollection4(ValueEquality[] attributes, bool buildIndexes)
    {
        if (attributes == null)
        {
            throw new ArgumentNullException("attributes", "Cannot pass a null attribute array");
        }
        ValueEquality[] copy = BoxBuilder.CopyOf(attributes);
        BaseRecord[] built = null;
        // Zero or one item needs no index, so built stays null. For example, a single attribute
        // with buildIndexes true still leaves indexes null.
        if (buildIndexes && copy.Length > 1)
        {
            built = BuildIndexes(copy);
        }
        items = copy;
        indexes = built;
    }

    protected internal BoxCollection4(BoxBuilder builder, bool buildIndexes)
    {
        if (builder == null)
        {
            throw new ArgumentNullException("attributes");
        }
        ValueEquality[] copy;
        BaseRecord[] built;
        // When indexing, the builder's elements are copied before BuildIndexes runs. Otherwise
        // TakeElements is used, so no separate copy is made.
        if (buildIndexes && builder.Count > 1)
        {
            copy = builder.CopyElements();
            built = BuildIndexes(copy);
        }
        else
        {
            copy = builder.TakeElements();
            built = null;
        }
        items = copy;
        indexes = built;
    }

    /// <summary>
    /// The bool only selects this overload. The array is stored without a null check or a copy, so
    /// the caller must not change it afterwards.
    /// </summary>
    protected internal BoxCollection4(bool unused, ValueEquality[] attributes)
    {
        items = attributes;
        indexes = null;
    }

    public virtual IEnumerator<ValueEquality> GetEnumerator()
    {
        return ((IEnumerable<ValueEquality>)items).GetEnumerator();
    }

    public virtual int Count => items.Length;

    public override string ToString()
    {
        return TextFormat.FormatList(items);
    }

    internal sealed class EmptyHolder : BitSetBase
    {
        internal static readonly BitSetBase EmptyInstance = new BoxCollection4.EmptyHolder();
    }

    private sealed class Enumerator2 : ServiceBase2, IServiceContract
    {
        private readonly BoxCollection4 collection;

        private int index;

        public Enumerator2(BoxCollection4 collection)
        {
            this.collection = collection;
            index = 0;
        }
    }
}
