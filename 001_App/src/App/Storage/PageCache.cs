using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace App.Storage
{
    /// <summary>
    /// The base of a dock panel's auto-hide strip: the panes hidden at each edge of the panel, the
    /// tabs of their contents (made by the strip on first use) and the strip rectangle of each edge.
    /// </summary>
    internal abstract partial class PageCache
    {
        private readonly DockPanel definition;
        private readonly StyleSet top;
        private readonly StyleSet bottom;
        private readonly StyleSet left;
        private readonly StyleSet right;

        protected PageCache(DockPanel definition)
        {
            this.definition = definition;
            definition.PageStrip = this;
            top = new StyleSet(definition, DockState.DockTopAutoHide);
            bottom = new StyleSet(definition, DockState.DockBottomAutoHide);
            left = new StyleSet(definition, DockState.DockLeftAutoHide);
            right = new StyleSet(definition, DockState.DockRightAutoHide);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.Selectable, false);
        }

        protected DockPanel Definition
        {
            get { return definition; }
        }

        /// <summary>The panes hidden at one edge.</summary>
        internal StyleSet GetSections(DockState side)
        {
            switch (side)
            {
                case DockState.DockTopAutoHide:
                    return top;
                case DockState.DockBottomAutoHide:
                    return bottom;
                case DockState.DockLeftAutoHide:
                    return left;
                case DockState.DockRightAutoHide:
                    return right;
                default:
                    throw new ArgumentOutOfRangeException(nameof(side));
            }
        }

        /// <summary>
        /// The strip of one edge; empty when no pane is hidden there. Untransformed, a left or right
        /// strip lies along X like a top one; transformed, it stands at its place in the control.
        /// </summary>
        protected internal Rectangle GetSideBounds(DockState side, bool transformed)
        {
            int thickness = GetPreferredHeight();
            int leftGap = left.Count == 0 ? 0 : thickness;
            int rightGap = right.Count == 0 ? 0 : thickness;
            int topGap = top.Count == 0 ? 0 : thickness;
            int bottomGap = bottom.Count == 0 ? 0 : thickness;
            Rectangle bounds;
            if (side == DockState.DockLeftAutoHide && leftGap != 0)
            {
                bounds = new Rectangle(0, topGap, Height - topGap - bottomGap, thickness);
            }
            else if (side == DockState.DockRightAutoHide && rightGap != 0)
            {
                bounds = new Rectangle(Math.Max(Width - thickness, leftGap), topGap, Height - topGap - bottomGap, thickness);
            }
            else if (side == DockState.DockTopAutoHide && topGap != 0)
            {
                bounds = new Rectangle(leftGap, 0, Width - leftGap - rightGap, thickness);
            }
            else if (side == DockState.DockBottomAutoHide && bottomGap != 0)
            {
                bounds = new Rectangle(leftGap, Math.Max(Height - thickness, topGap), Width - leftGap - rightGap, thickness);
            }
            else
            {
                return Rectangle.Empty;
            }
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return Rectangle.Empty;
            }
            return transformed ? StandUp(side, bounds, bounds) : bounds;
        }

        /// <summary>
        /// Turns a rectangle laid out along a left or right strip (turned a quarter clockwise about
        /// the strip's start) to its place in the control; top and bottom ones stay as they are.
        /// </summary>
        internal static Rectangle StandUp(DockState side, Rectangle strip, Rectangle rectangle)
        {
            if (side != DockState.DockLeftAutoHide && side != DockState.DockRightAutoHide)
            {
                return rectangle;
            }
            return new Rectangle(strip.X + strip.Height - (rectangle.Y - strip.Y) - rectangle.Height, strip.Y + (rectangle.X - strip.X), rectangle.Height, rectangle.Width);
        }

        /// <summary>The thickness of a strip.</summary>
        protected internal abstract int GetPreferredHeight();

        /// <summary>The content whose tab is at the point, or null.</summary>
        protected abstract IShutdownNotifier FindItemAt(Point point);

        protected abstract Rectangle GetItemBounds(Item item);

        /// <summary>Called when the panes or their contents have changed.</summary>
        protected virtual void RefreshGradient()
        {
        }

        protected virtual Item CreateItem(IShutdownNotifier element)
        {
            return new Item(element);
        }

        internal Item Create(IShutdownNotifier element)
        {
            return CreateItem(element);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            RefreshGradient();
            base.OnLayout(levent);
        }

        /// <summary>A left click on a tab slides its content out.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            IShutdownNotifier element = FindItemAt(e.Location);
            if (element != null)
            {
                definition.dsys = element;
            }
        }

        /// <summary>The tab of one content on a strip.</summary>
        /// <summary>
        /// One step of the collections' enumerators: state 0 before the first item, 1 on an item,
        /// -1 past the end; false once the items are done.
        /// </summary>
        private static bool NextIndex(ref int state, ref int index, int count)
        {
            if (state == 0)
            {
                index = 0;
            }
            else if (state == 1)
            {
                index++;
            }
            else
            {
                return false;
            }
            state = index < count ? 1 : -1;
            return state == 1;
        }

        protected internal class Item
        {
            private readonly IShutdownNotifier element;

            protected internal Item(IShutdownNotifier element)
            {
                this.element = element;
            }

            public IShutdownNotifier Element
            {
                get { return element; }
            }
        }

        /// <summary>A pane hidden at an edge, with the tabs of its shown contents.</summary>
        protected internal class Section
        {
            private readonly DockPanelControl source;
            private readonly PageCollection items;

            internal Section(DockPanelControl source)
            {
                this.source = source;
                items = new PageCollection(source);
            }

            public PageCollection Items
            {
                get { return items; }
            }
        }

        protected internal sealed partial class PageCollection
        {
            private readonly DockPanelControl source;

            internal DockPanelControl Source
            {
                get { return source; }
            }

            public int Count
            {
                get { return source.GetDisplayedContents().GetCount(); }
            }

            internal sealed partial class PageEnumerator
            {
                private int state;
                private Item current;
                private int index;
                internal PageCollection collection;

                bool IEnumerator.MoveNext()
                {
                    if (!NextIndex(ref state, ref index, collection.Count))
                    {
                        return false;
                    }
                    current = collection[index];
                    return true;
                }

                Item IEnumerator<Item>.Current => current;

                object IEnumerator.Current => current;

                void IDisposable.Dispose()
                {
                    state = -1;
                }
            }

            internal sealed partial class PageObjectEnumerator
            {
                private int state;
                private object current;
                private int index;
                internal PageCollection collection;

                bool IEnumerator.MoveNext()
                {
                    if (!NextIndex(ref state, ref index, collection.Count))
                    {
                        return false;
                    }
                    current = collection[index];
                    return true;
                }
            }
        }

        protected internal sealed partial class StyleSet
        {
            private readonly DockPanel definition;
            private readonly StyleItemList items;
            private readonly Dictionary<DockPanelControl, Section> sections = new Dictionary<DockPanelControl, Section>();

            /// <summary>The panes of the panel hidden at a selected edge, in the panel's order.</summary>
            private List<DockPanelControl> Sources()
            {
                List<DockPanelControl> sources = new List<DockPanelControl>();
                foreach (DockPanelControl pane in definition.GetPanes())
                {
                    if (djw.aqlv(pane.CurrentState) && items[pane.CurrentState].Selected)
                    {
                        sources.Add(pane);
                    }
                }
                return sources;
            }

            public int Count
            {
                get { return Sources().Count; }
            }

            /// <summary>The section of the pane at the position; one section is kept per pane.</summary>
            public Section this[int index]
            {
                get
                {
                    DockPanelControl source = Sources()[index];
                    Section section;
                    if (!sections.TryGetValue(source, out section))
                    {
                        section = new Section(source);
                        sections.Add(source, section);
                    }
                    return section;
                }
            }

            IEnumerator<Section> IEnumerable<Section>.GetEnumerator()
            {
                var enumerator = new StyleEnumerator(0);
                enumerator.set = this;

                return enumerator;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                var enumerator = new StyleObjectEnumerator(0);
                enumerator.set = this;

                return enumerator;
            }

            internal sealed partial class StyleItem
            {
                public DockState Side { get; }

                public bool Selected { get; set; }
            }

            internal sealed partial class StyleItemList
            {
                private readonly StyleItem[] entries;
            }

            internal sealed partial class StyleEnumerator
            {
                private int state;
                private Section current;
                private int index;
                internal StyleSet set;

                bool IEnumerator.MoveNext()
                {
                    if (!NextIndex(ref state, ref index, set.Count))
                    {
                        return false;
                    }
                    current = set[index];
                    return true;
                }

                Section IEnumerator<Section>.Current => current;

                object IEnumerator.Current => current;

                void IDisposable.Dispose()
                {
                    state = -1;
                }
            }

            internal sealed partial class StyleObjectEnumerator
            {
                private int state;
                private object current;
                private int index;
                internal StyleSet set;

                bool IEnumerator.MoveNext()
                {
                    if (!NextIndex(ref state, ref index, set.Count))
                    {
                        return false;
                    }
                    current = set[index];
                    return true;
                }

                object IEnumerator<object>.Current => current;

                void IDisposable.Dispose()
                {
                    state = -1;
                }
            }
        }
    }
}
