/*
 * Holds the parts of a boxed structure: item collections, an algorithm identifier, wrapped
 * content, key identifier and key info, and attributes. A nested adapter lets a sequence of
 * ValueEquality objects be read as a sequence of Item3. The conversion is lazy and happens through
 * Item3.GetInstance each time an element is read.
 */
#pragma warning disable IDE0060

internal sealed class BoxCollection3 : ValueEquality
{
    private readonly BoxCollection2 items;

    private readonly AlgorithmId algorithm;

    private readonly WrappedBox content;

    private readonly KeyIdentifier keyIdentifier;

    private readonly KeyInfo2 keyInfo;

    private readonly KeyInfo2 otherKeyInfo;

    private readonly BoxCollection2 extraItems;

    private readonly AttributeCollection attributes;

    /// <summary>
    /// Wraps any IEnumerable of ValueEquality. Each call to GetEnumerator starts a fresh pass over
    /// the source, so the sequence can be read more than once if the source allows it.
    /// </summary>
    private sealed class BoxSequence : System.Collections.Generic.IEnumerable<Item3>, System.Collections.IEnumerable
    {
        private readonly System.Collections.Generic.IEnumerable<ValueEquality> source;

        internal BoxSequence(System.Collections.Generic.IEnumerable<ValueEquality> source)
        {
            this.source = source;
        }

        public System.Collections.Generic.IEnumerator<Item3> GetEnumerator()
        {
            return new BoxSequenceEnumerator(source.GetEnumerator());
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Forwards MoveNext, Reset and Dispose to the inner enumerator. Only Current changes
        /// anything: it turns the inner element into an Item3.
        /// </summary>
        internal sealed class BoxSequenceEnumerator : System.Collections.Generic.IEnumerator<Item3>, System.Collections.IEnumerator, System.IDisposable
        {
            private readonly System.Collections.Generic.IEnumerator<ValueEquality> inner;

            internal BoxSequenceEnumerator(System.Collections.Generic.IEnumerator<ValueEquality> inner)
            {
                this.inner = inner;
            }

            public void Dispose()
            {
                // Disposing the adapter also disposes the source enumerator, so a foreach over the
                // sequence releases the underlying one.
                inner.Dispose();
                System.GC.SuppressFinalize(this);
            }

            public bool MoveNext()
            {
                return inner.MoveNext();
            }

            public void Reset()
            {
                inner.Reset();
            }

            /// <summary>
            /// GetInstance runs on every read of Current, not once per element. Reading Current
            /// twice for one element calls it twice.
            /// </summary>
            public Item3 Current => Item3.GetInstance(inner.Current);

            object System.Collections.IEnumerator.Current => Current;
        }
    }
}
