/*
 * Abstract tab strip for a dock panel: subclasses supply hit testing, tab rectangles and tab
 * outline paths, and this base turns mouse, drag-over and double-click input into changes to the
 * active content. A mouse-down on a tab can activate its content, and a left press records a drag
 * box; leaving that box with the left button held may start a drag through dtyu().bewz.
 * Double-clicking a tab toggles the cxpo flag on that tab's content. Accessibility objects expose
 * each tab as a PageTab child of a PageTabList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

internal abstract partial class CustomControlBase : Control
{
    private readonly DockPanelControl dockPanel;

    protected internal abstract int __na53e0f0c784ce17c21c4aade();

    protected internal abstract void __nafa3fb6ae44fb36928494be9(IShutdownNotifier content);

    protected internal abstract int __na53e0f0c784ce17c21c4aade(Point point);

    public abstract GraphicsPath __na53e0f0c784ce17c21c4aade(int index);

    protected abstract Rectangle __na53e0f0c784ce17c21c4aade(CustomControlBase.ItemBase tab);

    private Rectangle dragBox = Rectangle.Empty;

    protected CustomControlBase(DockPanelControl dockPanel)
    {
        this.dockPanel = dockPanel;
        SetStyle(ControlStyles.OptimizedDoubleBuffer, value: true);
        SetStyle(ControlStyles.Selectable, value: false);
        AllowDrop = true;
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        // bfiw() yields a tab index, with -1 treated as no tab; the middle-button branch returns
        // early, so no drag box is recorded for a middle press.
        int index = bfiw();
        if (index != -1)
        {
            if (e.Button == MouseButtons.Middle)
            {
                this.bfiv(index);
                return;
            }
            IShutdownNotifier content = dvtr().bfjf(index).bfja();
            // The tab's content becomes active only if it is not already the active one and the
            // subclass check on e also returns true.
            if (this.bfiv().dswf != content && __na53e0f0c784ce17c21c4aade(e))
            {
                this.bfiv().dswf = content;
            }
        }
        if (e.Button == MouseButtons.Left)
        {
            // The box is centred on the press point and sized by the system drag threshold; for
            // example, a 4x4 DragSize at (100, 50) gives Rectangle(98, 48, 4, 4), which covers x
            // 98 to 101 and y 48 to 51.
            Size dragSize = SystemInformation.DragSize;
            dragBox = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
        }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        // A drag starts only after the pointer leaves the drag box with the left button still
        // held, an active content exists, and the dock manager and content flags all allow it;
        // small moves inside the box never start one.
        if (e.Button == MouseButtons.Left && !dragBox.Contains(e.Location) && this.bfiv().dswf != null && this.bfiv().dtyu().dsyt && this.bfiv().dswg && this.bfiv().dswf.__nba51b5fb8e96770f33b8bb07().dydb())
        {
            this.bfiv().dtyu().bewz((IDockManager)this.bfiv().dswf.__nba51b5fb8e96770f33b8bb07());
        }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        // Only a right-button release is handled here, and the release point is passed on to
        // bfiv(Point).
        if (e.Button == MouseButtons.Right)
        {
            this.bfiv(new Point(e.X, e.Y));
        }
    }

    protected override void WndProc(ref Message m)
    {
        // 515 is the Win32 left-button double-click message. The base handler runs first, and then
        // the cxpo flag of the double-clicked tab's content is toggled only if cxpi, given the
        // toggled value, returns nonzero.
        if (m.Msg == 515)
        {
            base.WndProc(ref m);
            int index = bfiw();
            if (this.bfiv().dtyu().dsyt && index != -1)
            {
                IShutdownNotifier content = dvtr().bfjf(index).bfja();
                if (content.__nba51b5fb8e96770f33b8bb07().cxpi(!content.__nba51b5fb8e96770f33b8bb07().cxpo()) != 0)
                {
                    content.__nba51b5fb8e96770f33b8bb07().cxpo(!content.__nba51b5fb8e96770f33b8bb07().cxpo());
                }
            }
        }
        else
        {
            base.WndProc(ref m);
        }
    }

    protected override void OnDragOver(DragEventArgs drgevent)
    {
        base.OnDragOver(drgevent);
        // While something is dragged over the strip, hovering a tab activates its content, without
        // the extra point check that mouse-down applies.
        int index = bfiw();
        if (index != -1)
        {
            IShutdownNotifier content = dvtr().bfjf(index).bfja();
            if (this.bfiv().dswf != content)
            {
                this.bfiv().dswf = content;
            }
        }
    }

    protected override AccessibleObject CreateAccessibilityInstance()
    {
        var accessibilityObject = new CustomControlBase.TabStripAccessibility(this);
        return accessibilityObject;
    }

    protected internal partial class ItemBase : IDisposable
    {
        private readonly IShutdownNotifier tab;

        private Rectangle? bounds;

        public ItemBase(IShutdownNotifier content)
        {
            this.tab = content;
        }

        /// <summary>
        /// Follows the dispose pattern: cleanup runs through the helper with true, and finalization
        /// is then suppressed.
        /// </summary>
        public void Dispose()
        {
            __n76cd670bb4bc6c536ebfe0fd(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Accessibility node for one tab: it reports the PageTab role and the tab content's name, and
    /// computes its bounds from the owner each time they are read.
    /// </summary>
    protected sealed class TabItemAccessible : AccessibleObject
    {
        private readonly CustomControlBase owner;

        private readonly CustomControlBase.ItemBase tab;

        private readonly AccessibleObject parent;

        internal TabItemAccessible(CustomControlBase owner, CustomControlBase.ItemBase tab, AccessibleObject parent)
        {
            this.owner = owner;
            this.tab = tab;
            this.parent = parent;
        }

        public override AccessibleObject Parent
        {
            get
            {
                AccessibleObject result = parent;
                return result;
            }
        }

        public override AccessibleRole Role
        {
            get
            {
                AccessibleRole result = AccessibleRole.PageTab;
                return result;
            }
        }

        public override Rectangle Bounds
        {
            get
            {
                Rectangle value = this.owner.__na53e0f0c784ce17c21c4aade(this.tab);
                // The subclass's tab rectangle is converted together with the owner by the static
                // bfiv, which is the same conversion HitTest applies before comparing with its
                // point.
                Rectangle result = CustomControlBase.bfiv(value, this.owner);
                return result;
            }
        }

        public override string Name
        {
            get
            {
                string result = this.tab.bfja().__nba51b5fb8e96770f33b8bb07().dydi();
                return result;
            }
            // Assigned names are discarded, so Name is always read from the tab's content.
            set
            {
            }
        }
    }

    public sealed class TabStripAccessibility : Control.ControlAccessibleObject
    {
        private readonly CustomControlBase owner;

        public TabStripAccessibility(CustomControlBase owner)
            : base(owner)
        {
            this.owner = owner;
        }

        public override AccessibleRole Role
        {
            get
            {
                AccessibleRole result = AccessibleRole.PageTabList;
                return result;
            }
        }

        public override int GetChildCount()
        {
            // The child count and the children both come from the owner's dvtr() collection, and
            // GetChild builds a new accessible object on every call.
            int result = this.owner.dvtr().dvtx();
            return result;
        }

        public override AccessibleObject GetChild(int index)
        {
            AccessibleObject result = new CustomControlBase.TabItemAccessible(this.owner, this.owner.dvtr().bfjf(index), this);
            return result;
        }

        /// <summary>
        /// Walks the tabs in collection order and returns the first one whose converted rectangle
        /// contains (x, y), or null when none does.
        /// </summary>
        public override AccessibleObject HitTest(int x, int y)
        {
            Point point = new Point(x, y);
            foreach (CustomControlBase.ItemBase item in (IEnumerable<CustomControlBase.ItemBase>)this.owner.dvtr())
            {
                Rectangle rectangle = this.owner.__na53e0f0c784ce17c21c4aade(item);
                if (CustomControlBase.bfiv(rectangle, this.owner).Contains(point))
                {
                    return new CustomControlBase.TabItemAccessible(this.owner, item, this);
                }
            }
            return null;
        }
    }
}
