using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

internal abstract partial class CustomControlBase
{
    private ItemCollection items;

    protected DockPanelControl bfiv()
    {
        return dockPanel;
    }

    /// <summary>The tabs, one per displayed content of the pane.</summary>
    protected internal ItemCollection dvtr()
    {
        if (items == null)
        {
            items = new ItemCollection(dockPanel);
        }
        return items;
    }

    /// <summary>The index of the tab under the mouse, or -1.</summary>
    protected int bfiw()
    {
        return __na53e0f0c784ce17c21c4aade(PointToClient(Control.MousePosition));
    }

    /// <summary>Closes the content of the tab at the index.</summary>
    protected void bfiv(int index)
    {
        DockingManager handler = dvtr().bfjf(index).bfja().__nba51b5fb8e96770f33b8bb07();
        if (handler.dydt())
        {
            handler.dyef();
        }
    }

    protected void bfiv(Point position)
    {
        dockPanel.xyw(this, position);
    }

    /// <summary>Converts a rectangle of the parent control to screen coordinates.</summary>
    private static Rectangle bfiv(Rectangle rectangle, Control parent)
    {
        if (parent == null)
        {
            return rectangle;
        }
        return new Rectangle(parent.PointToScreen(rectangle.Location), rectangle.Size);
    }

    /// <summary>Whether a mouse press on a tab activates its content.</summary>
    protected virtual bool __na53e0f0c784ce17c21c4aade(MouseEventArgs e)
    {
        return true;
    }

    protected internal partial class ItemBase
    {
        public IShutdownNotifier bfja()
        {
            return tab;
        }

        protected virtual void __n76cd670bb4bc6c536ebfe0fd(bool disposing)
        {
        }
    }

    protected internal sealed class ItemCollection : IEnumerable<ItemBase>
    {
        private readonly DockPanelControl pane;
        private readonly Dictionary<IShutdownNotifier, ItemBase> tabs = new Dictionary<IShutdownNotifier, ItemBase>();

        internal ItemCollection(DockPanelControl pane)
        {
            this.pane = pane;
        }

        public int dvtx()
        {
            return pane.GetDisplayedContents().GetCount();
        }

        public ItemBase bfjf(int index)
        {
            IShutdownNotifier content = pane.GetDisplayedContents()[index];
            ItemBase tab;
            if (!tabs.TryGetValue(content, out tab))
            {
                tab = new ItemBase(content);
                tabs.Add(content, tab);
            }
            return tab;
        }

        public IEnumerator<ItemBase> GetEnumerator()
        {
            for (int i = 0; i < dvtx(); i++)
            {
                yield return bfjf(i);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

internal abstract partial class ClickableControl
{
    protected DockPanelControl yog()
    {
        return dockPanel;
    }

    protected void yog(Point position)
    {
        dockPanel.xyw(this, position);
    }

    /// <summary>Whether an auto-hide pane may be dragged by its caption.</summary>
    protected virtual bool __nb021426a0184c6dc57fef477()
    {
        return false;
    }
}

internal abstract partial class DockContainerBase
{
    protected internal class Pane
    {
        private readonly IShutdownNotifier content;

        public Pane(IShutdownNotifier content)
        {
            this.content = content;
        }
    }

    protected sealed partial class PaneCollection
    {
        private readonly DockPanelControl owner;

        public IEnumerator<Pane> GetEnumerator()
        {
            foreach (IShutdownNotifier content in owner.GetDisplayedContents())
            {
                yield return new Pane(content);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

internal abstract partial class AutoHideStripBase
{
    /// <summary>A pane shown on an auto-hide strip.</summary>
    protected internal class AutoHideState
    {
        private readonly DockPanelControl pane;

        public AutoHideState(DockPanelControl pane)
        {
            this.pane = pane;
        }
    }

    /// <summary>A tab of an auto-hide pane.</summary>
    protected internal class PaneState
    {
        private readonly IShutdownNotifier content;

        public PaneState(IShutdownNotifier content)
        {
            this.content = content;
        }
    }

    protected sealed partial class AutoHideCollection
    {
        private readonly DockPanel dockPanel;
        private readonly AutoHideEntryArray entryArray;

        internal AutoHideEntryArray GetEntries()
        {
            return entryArray;
        }

        /// <summary>The panes of the selected auto-hide side.</summary>
        public IEnumerator<AutoHideState> GetEnumerator()
        {
            foreach (DockPanelControl pane in dockPanel.GetPanes())
            {
                if (djw.aqlv(pane.CurrentState) && entryArray.GetEntry(pane.CurrentState).IsSelected())
                {
                    yield return new AutoHideState(pane);
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal sealed partial class AutoHideEntry
        {
            private readonly DockState dockState;
            private bool selected;

            public DockState GetDockState()
            {
                return dockState;
            }

            public bool IsSelected()
            {
                return selected;
            }

            public void SetSelected(bool value)
            {
                selected = value;
            }
        }

        internal sealed partial class AutoHideEntryArray
        {
            private readonly AutoHideEntry[] entries;

            public AutoHideEntry GetEntry(DockState dockState)
            {
                foreach (AutoHideEntry entry in entries)
                {
                    if (entry.GetDockState() == dockState)
                    {
                        return entry;
                    }
                }
                throw new ArgumentOutOfRangeException();
            }
        }
    }

    protected sealed partial class PaneSet
    {
        private readonly DockPanelControl owner;

        public IEnumerator<PaneState> GetEnumerator()
        {
            foreach (IShutdownNotifier content in owner.GetDisplayedContents())
            {
                yield return new PaneState(content);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
