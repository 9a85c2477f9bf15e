// ReSharper disable InconsistentNaming
namespace Markers
{
    internal abstract partial class NodeBase : System.Windows.Forms.Control
    {
        /// <summary>
        /// Defines the <see cref="NodeCollection" />.
        /// </summary>
        protected internal sealed partial class NodeCollection : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<Node>
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="NodeCollection"/> class.
            /// </summary>
            /// <param name="source">The source of the elements.</param>
            internal NodeCollection(Sources.ItemSource source)
            {
                // The source is kept by reference, and every index access reads its Elements anew.
                this.source = source;
            }

            /// <summary>
            /// Gets the <see cref="Node"/> at the given position.
            /// </summary>
            /// <param name="index">The position of the node.</param>
            /// <returns>The <see cref="Node"/>.</returns>
            public Node this[int index]
            {
                get
                {
                    var elements = source.Elements;
                    // The index refers to source.Elements as it is at the time of the call. An
                    // index outside that list is left to the list's own indexer.
                    var element = elements[index];

                    // A null entry is reported as ArgumentOutOfRangeException, so to the caller it
                    // reads like a bad index.
                    if (element == null)
                    {
                        throw new System.ArgumentOutOfRangeException(App.Chat.AddressCodec.DecodeMessage(1303721402));
                    }

                    // The Node comes from the element's state for the source's Owner. Unlike the
                    // PageCollection indexer, this indexer creates and stores nothing itself; any
                    // creation is left to GetNode.
                    var state = element.GetState();
                    var owner = source.Owner;

                    // Whatever GetNode returns is passed to the caller unchanged, with no cast or
                    // null check.
                    return state.GetNode(owner);
                }
            }

            /// <summary>
            /// The GetEnumerator.
            /// </summary>
            /// <returns>The <see cref="System.Collections.Generic.IEnumerator{Node}"/>.</returns>
            System.Collections.Generic.IEnumerator<Node> System.Collections.Generic.IEnumerable<Node>.GetEnumerator()
            {
                // The enumerator starts in state 0 and receives this collection on the next line,
                // before it is returned.
                var enumerator = new NodeEnumerator(0);
                enumerator.collection = this;

                return enumerator;
            }

            /// <summary>
            /// The GetEnumerator.
            /// </summary>
            /// <returns>The <see cref="System.Collections.IEnumerator"/>.</returns>
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                // Non-generic enumeration gets a separate enumerator type that hands out items as
                // object.
                var enumerator = new NodeObjectEnumerator(0);
                enumerator.collection = this;

                return enumerator;
            }

            /// <summary>
            /// Defines the <see cref="NodeEnumerator" />.
            /// </summary>
            internal sealed partial class NodeEnumerator : System.IDisposable, System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<Node>
            {
                [System.Diagnostics.DebuggerHidden]
                public NodeEnumerator(int initialState)
                {
                    // state records where the enumeration stands, and both GetEnumerator methods
                    // pass 0.
                    state = initialState;
                }

                [System.Diagnostics.DebuggerHidden]
                void System.Collections.IEnumerator.Reset()
                {
                    // Reset is unsupported, so a fresh pass needs a new enumerator from
                    // GetEnumerator.
                    throw new System.NotSupportedException();
                }
            }

            /// <summary>
            /// Defines the <see cref="NodeObjectEnumerator" />.
            /// </summary>
            internal sealed partial class NodeObjectEnumerator : System.IDisposable, System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<object>
            {
                [System.Diagnostics.DebuggerHidden]
                public NodeObjectEnumerator(int initialState)
                {
                    state = initialState;
                }

                /// <summary>
                /// Dispose has nothing to release, so breaking out of a foreach early needs no
                /// cleanup here.
                /// </summary>
                [System.Diagnostics.DebuggerHidden]
                void System.IDisposable.Dispose()
                {
                }

                /// <summary>
                /// Both Current properties return the same current field.
                /// </summary>
                object System.Collections.Generic.IEnumerator<object>.Current => this.current;

                [System.Diagnostics.DebuggerHidden]
                void System.Collections.IEnumerator.Reset()
                {
                    // As with the generic enumerator, restarting through Reset throws
                    // NotSupportedException.
                    throw new System.NotSupportedException();
                }

                object System.Collections.IEnumerator.Current => this.current;
            }
        }
    }
}
