// ReSharper disable InconsistentNaming
namespace App.Storage
{
    internal abstract partial class PageCache
    {
        /// <summary>
        /// Defines the <see cref="StyleSet" />.
        /// </summary>
        protected internal sealed partial class StyleSet : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<Section>
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="StyleSet"/> class.
            /// </summary>
            /// <param name="definition">The panel definition.</param>
            /// <param name="side">The selected side.</param>
            internal StyleSet(DockPanel definition, DockState side)
            {
                // Exactly one side ends up Selected, the one passed in; the others are cleared.
                this.definition = definition;
                items = new StyleItemList();

                // These assignments depend on the list holding one entry per side, otherwise the
                // indexer throws.
                items[DockState.DockTopAutoHide].Selected = side == DockState.DockTopAutoHide;
                items[DockState.DockBottomAutoHide].Selected = side == DockState.DockBottomAutoHide;
                items[DockState.DockLeftAutoHide].Selected = side == DockState.DockLeftAutoHide;
                items[DockState.DockRightAutoHide].Selected = side == DockState.DockRightAutoHide;
            }

            /// <summary>
            /// Defines the <see cref="StyleItem" />.
            /// </summary>
            internal sealed partial class StyleItem
            {
                /// <summary>
                /// Initializes a new instance of the <see cref="StyleItem"/> class.
                /// </summary>
                /// <param name="side">The side of the item.</param>
                public StyleItem(DockState side)
                {
                    Side = side;
                }
            }

            /// <summary>
            /// Defines the <see cref="StyleItemList" />.
            /// </summary>
            internal sealed partial class StyleItemList
            {
                /// <summary>
                /// Initializes a new instance of the <see cref="StyleItemList"/> class.
                /// </summary>
                public StyleItemList()
                {
                    // There is one entry for each of the four sides, and this is the order in
                    // which lookups scan them.
                    entries = new StyleSet.StyleItem[]
                    {
                        new StyleItem(DockState.DockTopAutoHide),
                        new StyleItem(DockState.DockBottomAutoHide),
                        new StyleItem(DockState.DockLeftAutoHide),
                        new StyleItem(DockState.DockRightAutoHide)
                    };
                }

                /// <summary>
                /// Gets the <see cref="StyleItem"/> of the given side.
                /// </summary>
                /// <param name="side">The side.</param>
                /// <returns>The <see cref="StyleItem"/>.</returns>
                public StyleItem this[DockState side]
                {
                    get
                    {
                        // A linear scan is enough because the array always has four entries.
                        for (var index = 0; index < entries.Length; index++)
                        {
                            if (entries[index].Side != side)
                            {
                                continue;
                            }

                            return entries[index];
                        }

                        // Reached only for a side value outside the four entries, such as an
                        // undefined enum value.
                        throw new System.ArgumentOutOfRangeException(App.Chat.AddressCodec.DecodeMessage(1014226611));
                    }
                }
            }

            /// <summary>
            /// Defines the <see cref="StyleEnumerator" />.
            /// </summary>
            internal sealed partial class StyleEnumerator : System.IDisposable, System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<Section>
            {
                [System.Diagnostics.DebuggerHidden]
                public StyleEnumerator(int initialState)
                {
                    state = initialState;
                }

                /// <summary>
                /// Restarting is not supported; ask the set for a new enumerator.
                /// </summary>
                [System.Diagnostics.DebuggerHidden]
                void System.Collections.IEnumerator.Reset()
                {
                    throw new System.NotSupportedException();
                }
            }

            /// <summary>
            /// Defines the <see cref="StyleObjectEnumerator" />.
            /// </summary>
            internal sealed partial class StyleObjectEnumerator : System.IDisposable, System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<object>
            {
                [System.Diagnostics.DebuggerHidden]
                public StyleObjectEnumerator(int initialState)
                {
                    state = initialState;
                }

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
