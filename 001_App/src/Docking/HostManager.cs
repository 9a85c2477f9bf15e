using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>The panes nested in one dock window or float window.</summary>
internal sealed class HostManager
{
    private readonly Control owner;
    private readonly List<DockPanelControl> panes = new List<DockPanelControl>();
    private readonly ReadOnlyItemCollection visiblePanes;

    internal HostManager(Control owner)
    {
        this.owner = owner;
        visiblePanes = new ReadOnlyItemCollection(this);
    }

    internal Control GetOwner()
    {
        return owner;
    }

    internal List<DockPanelControl> GetPanes()
    {
        return panes;
    }

    internal ReadOnlyItemCollection GetVisiblePanes()
    {
        return visiblePanes;
    }

    internal void Add(DockPanelControl pane)
    {
        if (panes.Contains(pane))
        {
            return;
        }
        panes.Add(pane);
        owner.Controls.Add(pane);
        owner.PerformLayout();
    }

    internal void Remove(DockPanelControl pane)
    {
        if (panes.Remove(pane))
        {
            owner.Controls.Remove(pane);
            owner.PerformLayout();
        }
    }

    /// <summary>The pane a new pane is placed next to: the last one before it, or null.</summary>
    internal DockPanelControl FindPane(DockPanelControl pane)
    {
        for (int i = panes.Count - 1; i >= 0; i--)
        {
            if (panes[i] != pane)
            {
                return panes[i];
            }
        }
        return null;
    }
}

internal sealed partial class ReadOnlyItemCollection
{
    /// <summary>Takes the shown panes again and shares the owner's room among them, top to bottom.</summary>
    internal void dwac()
    {
        Items.Clear();
        foreach (DockPanelControl pane in hostManager.GetPanes())
        {
            if (!pane.IsSuspended())
            {
                Items.Add(pane);
            }
        }
        if (Count == 0)
        {
            return;
        }
        Rectangle room = hostManager.GetOwner().DisplayRectangle;
        int height = room.Height / Count;
        for (int i = 0; i < Count; i++)
        {
            this[i].Bounds = new Rectangle(room.X, room.Y + i * height, room.Width, i == Count - 1 ? room.Bottom - room.Y - i * height : height);
        }
    }
}

internal sealed partial class AwlCollection
{
    /// <summary>The owner's contents that are not hidden.</summary>
    private List<IShutdownNotifier> Shown()
    {
        List<IShutdownNotifier> shown = new List<IShutdownNotifier>();
        foreach (IShutdownNotifier content in owner.GetAllContents())
        {
            if (!content.__nba51b5fb8e96770f33b8bb07().IsHidden())
            {
                shown.Add(content);
            }
        }
        return shown;
    }

    internal int dwky()
    {
        return Shown().Count;
    }

    internal int GetCount()
    {
        return Shown().Count;
    }

    public new IShutdownNotifier this[int index]
    {
        get { return Shown()[index]; }
    }

    public new bool Contains(IShutdownNotifier content)
    {
        return Shown().Contains(content);
    }

    public new IEnumerator<IShutdownNotifier> GetEnumerator()
    {
        return Shown().GetEnumerator();
    }
}

internal sealed partial class LayoutState
{
    internal void SetStatus(HostManager container, DockPanelControl previousPane, AnchorSide alignment, double proportion)
    {
        hostManager = container;
        primaryPanel = previousPane;
        right_construct_conn = alignment;
        right_construct_conn_break = proportion;
    }
}

internal sealed partial class LayoutEngine
{
    internal IRegionProvider duvr()
    {
        return regionProvider;
    }

    internal IBoundsReader GetCaptionFactory()
    {
        return boundsReader;
    }

    internal IItemSource GetStripFactory()
    {
        return itemSource;
    }

    internal IIndexResolver GetSplitterFactory()
    {
        return indexResolver;
    }
}

internal partial class ParentPanel
{
    public DockPanel __n2ef0569b6cdfe684e7e9a0cc()
    {
        return paneSource;
    }

    public DockState __nadbcd1dca21cfe63f7c47c40()
    {
        return dockState;
    }

    public bool IsDockWindow()
    {
        return true;
    }

    internal HostManager GetPaneRegistry()
    {
        return hostManager;
    }

    internal ReadOnlyItemCollection GetVisiblePanes()
    {
        return hostManager.GetVisiblePanes();
    }
}

internal partial class SplitterControl
{
    /// <summary>The splitter's thickness in pixels.</summary>
    protected virtual int __n07dc5178b88455708fde2ba4()
    {
        return 4;
    }

    /// <summary>Starts dragging the window the splitter belongs to.</summary>
    protected virtual void __n94eb87f5094ee90af06f912c()
    {
        ParentPanel window = Parent as ParentPanel;
        if (window != null)
        {
            window.__n2ef0569b6cdfe684e7e9a0cc().BeginDrag(window, window.RectangleToScreen(Bounds));
        }
    }
}
