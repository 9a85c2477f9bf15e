// ReSharper disable InconsistentNaming
namespace App.Storage
{
    internal abstract partial class PageCache : System.Windows.Forms.Control
    {
        /// <summary>
        /// Defines the <see cref="PageCollection" />.
        /// </summary>
        protected internal sealed partial class PageCollection : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<Item>
        {
            /// <summary>
            /// Gets the <see cref="Item"/> at the given position, creating it on first access.
            /// </summary>
            /// <param name="index">The position of the item.</param>
            /// <returns>The <see cref="Item"/>.</returns>
            public Item this[int index]
            {
                get
                {
                    var elements = source.GetDisplayedContents();
                    // Every read goes back to source.GetDisplayedContents(), so the index refers
                    // to the displayed contents as they are at that moment. An index outside that
                    // list is left to the list's own indexer, and only a null entry reaches the
                    // check below.
                    var element = elements[index];

                    // A null slot is reported as ArgumentOutOfRangeException, so to the caller it
                    // reads like an index out of range.
                    if (element == null)
                    {
                        throw new System.ArgumentOutOfRangeException(App.Chat.AddressCodec.DecodeMessage(1580612449));
                    }

                    var state = element.__nba51b5fb8e96770f33b8bb07();

                    // The Item is made lazily. One is built only when the element's state has none
                    // yet, so an element that is never indexed here gets no Item from this path.
                    if (state.Item == null)
                    {
                        // The factory is looked up from the owner of this collection and given the
                        // element. The result is written through a fresh call to
                        // __nba51b5fb8e96770f33b8bb07 rather than through state.
                        element.__nba51b5fb8e96770f33b8bb07().Item = App.Chat.AddressCodec.GetFactory(App.Chat.AddressCodec.GetOwner(this)).Create(element);
                    }

                    // The stored value is cast with as, so an object that is not an Item comes
                    // back as null instead of throwing.
                    return element.__nba51b5fb8e96770f33b8bb07().Item as Item;
                }
            }

            /// <summary>
            /// The GetEnumerator.
            /// </summary>
            /// <returns>The <see cref="System.Collections.Generic.IEnumerator{Item}"/>.</returns>
            System.Collections.Generic.IEnumerator<Item> System.Collections.Generic.IEnumerable<Item>.GetEnumerator()
            {
                // The enumerator starts in state 0 and has no collection until the next line sets
                // it, so it must not be used before that assignment.
                var enumerator = new PageEnumerator(0);
                enumerator.collection = this;

                return enumerator;
            }

            /// <summary>
            /// The GetEnumerator.
            /// </summary>
            /// <returns>The <see cref="System.Collections.IEnumerator"/>.</returns>
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                // Non-generic enumeration uses its own enumerator type, which exposes items as
                // object.
                var enumerator = new PageObjectEnumerator(0);
                enumerator.collection = this;

                return enumerator;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="PageCollection"/> class.
            /// </summary>
            /// <param name="source">The source of the elements.</param>
            internal PageCollection(DockPanelControl source)
            {
                // The source is held by reference and read again on every index access; nothing
                // from it is cached in this class.
                this.source = source;
            }

            /// <summary>
            /// Defines the <see cref="PageEnumerator" />.
            /// </summary>
            internal sealed partial class PageEnumerator : System.IDisposable, System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<Item>
            {
                [System.Diagnostics.DebuggerHidden]
                public PageEnumerator(int initialState)
                {
                    // state tracks where the enumeration stands, and both GetEnumerator methods
                    // pass 0.
                    state = initialState;
                }

                [System.Diagnostics.DebuggerHidden]
                void System.Collections.IEnumerator.Reset()
                {
                    // Reset is unsupported, so restarting an enumeration means calling
                    // GetEnumerator again for a new enumerator.
                    throw new System.NotSupportedException();
                }
            }

            /// <summary>
            /// Defines the <see cref="PageObjectEnumerator" />.
            /// </summary>
            internal sealed partial class PageObjectEnumerator : System.IDisposable, System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<object>
            {
                [System.Diagnostics.DebuggerHidden]
                public PageObjectEnumerator(int initialState)
                {
                    state = initialState;
                }

                /// <summary>
                /// Dispose has nothing to release, so leaving a foreach early needs no cleanup
                /// here.
                /// </summary>
                [System.Diagnostics.DebuggerHidden]
                void System.IDisposable.Dispose()
                {
                }

                /// <summary>
                /// Both Current properties return the same current field, typed as object.
                /// </summary>
                object System.Collections.Generic.IEnumerator<object>.Current => this.current;

                [System.Diagnostics.DebuggerHidden]
                void System.Collections.IEnumerator.Reset()
                {
                    throw new System.NotSupportedException();
                }

                object System.Collections.IEnumerator.Current => this.current;
            }
        }
    }
}
