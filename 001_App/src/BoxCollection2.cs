/*
 * Array-backed collection of ValueEquality items whose array is chosen once, by the constructor
 * used, and then exposed through enumeration, Count and ToString. The one- and two-item
 * constructors reject null items. The params constructor rejects the array when HashHelper2.dwjo
 * flags it, then stores what BoxBuilder.dtgj returns. The internal constructor can skip that call
 * and keep the caller's array.
 */
using System;
using System.Collections;
using System.Collections.Generic;

internal abstract class BoxCollection2 : Asn1Container, IReadOnlyCollection<ValueEquality>, IEnumerable<ValueEquality>, IEnumerable
{
    internal readonly ValueEquality[] items;

    protected internal BoxCollection2()
    {
        // The parameterless form stores BoxBuilder.rmj itself, so every such instance points at
        // that same array.
        this.items = BoxBuilder.rmj;
    }

    protected internal BoxCollection2(ValueEquality first)
    {
        if (first == null)
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666948832));
        }

        this.items = new ValueEquality[] { first };
    }

    protected internal BoxCollection2(ValueEquality first, ValueEquality second)
    {
        if (first == null)
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666948821));
        }
        if (second == null)
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666948810));
        }

        this.items = new ValueEquality[] { first, second };
    }

    protected internal BoxCollection2(params ValueEquality[] elements)
    {
        if (HashHelper2.dwjo(elements))
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666948927), StringResolver2.tec(-1666948916));
        }

        this.items = BoxBuilder.dtgj(elements);
    }

    /// <summary>
    /// With makeCopy false the caller's array reference is kept, so later writes to that array show
    /// through this collection.
    /// </summary>
    internal BoxCollection2(ValueEquality[] elements, Boolean makeCopy)
    {
        this.items = makeCopy ? BoxBuilder.dtgj(elements) : elements;
    }

    protected internal BoxCollection2(BoxBuilder builder)
    {
        if (builder == null)
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666948878));
        }

        this.items = builder.rmo();
    }

    /// <summary>
    /// Enumerates the stored array directly, in array order.
    /// </summary>
    public virtual IEnumerator<ValueEquality> GetEnumerator()
    {
        return ((IEnumerable<ValueEquality>)this.items).GetEnumerator();
    }

    /// <summary>
    /// Array length, so 0 for the parameterless form and 2 for the pair form.
    /// </summary>
    public virtual int Count
    {
        get { return this.items.Length; }
    }
    public override String ToString()
    {
        return pny.dpah<ValueEquality>(this.items);
    }

    internal sealed class EmptyEnumerable : BitSetBase
    {
        internal static readonly BitSetBase Empty = new BoxCollection2.EmptyEnumerable();
    }

    private sealed class BoxEnumerator : ProviderSource, IServiceContract
    {
        private readonly BoxCollection2 owner;
        /// <summary>
        /// Starts at 0, before the first item.
        /// </summary>
        private int position;

        public BoxEnumerator(BoxCollection2 owner)
        {
            this.owner = owner;
            this.position = 0;
        }
    }
}
