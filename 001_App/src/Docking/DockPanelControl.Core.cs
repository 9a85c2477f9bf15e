using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

internal partial class DockPanelControl
{
    private readonly List<IShutdownNotifier> allContents = new List<IShutdownNotifier>();
    private WindowManagerForm floatWindow;
    private DockState restoreState = DockState.Document;

    private void Initialize(IShutdownNotifier content, DockState state, bool flagBounds, Rectangle floatWindowBounds, DockPanelControl previousPane, AnchorSide alignment, double proportion, bool show)
    {
        if (state == DockState.Hidden || state == DockState.Unknown)
        {
            throw new ArgumentException();
        }
        paneSource = content.__nba51b5fb8e96770f33b8bb07().dtaa;
        SuspendLayout();
        SetStyle(ControlStyles.Selectable, false);
        contents = new AwlCollection(this);
        displayedContents = contents;
        layoutState = new LayoutState(this);
        LayoutEngine extender = paneSource.dsyq.besz();
        captionButton = extender.GetCaptionFactory().ReadBounds(this);
        customHost = extender.GetStripFactory().GetSource(this);
        menuSurface = extender.GetSplitterFactory().ResolveIndex(this);
        Controls.AddRange(new Control[] { captionButton, customHost });
        paneSource.AddPane(this);
        allContents.Add(content);
        content.__nba51b5fb8e96770f33b8bb07().SetPane(this);
        if (flagBounds)
        {
            floatWindow = new WindowManagerForm(paneSource, this, floatWindowBounds);
        }
        else if (previousPane != null)
        {
            if (state == DockState.Float)
            {
                floatWindow = previousPane.GetFloatWindow();
            }
            layoutState.SetStatus(previousPane.GetHostManager(), previousPane, alignment, proportion);
        }
        SetState(state);
        if (show)
        {
            dswf = content;
        }
        ResumeLayout();
    }

    internal DockState CurrentState
    {
        get { return dockState; }
    }

    internal DockState dswl
    {
        get { return dockState; }
    }

    /// <summary>The content shown on top of this pane.</summary>
    internal IShutdownNotifier dswf
    {
        get { return activeContent; }
        set
        {
            if (activeContent == value || (value != null && !allContents.Contains(value)))
            {
                return;
            }
            activeContent = value;
            UpdateTabs();
            if (value != null)
            {
                value.__nba51b5fb8e96770f33b8bb07().GetControl().BringToFront();
            }
        }
    }

    /// <summary>Whether the pane may be dragged to a new dock place.</summary>
    internal bool dswg
    {
        get { return allowRedock; }
    }

    internal DockPanel dtyu()
    {
        return paneSource;
    }

    internal DockPanel GetDockManager()
    {
        return paneSource;
    }

    internal DockPanel GetPaneSource()
    {
        return paneSource;
    }

    internal WindowManagerForm GetFloatWindow()
    {
        return floatWindow;
    }

    internal void SetFloatWindow(WindowManagerForm window)
    {
        floatWindow = window;
    }

    internal bool dtzt()
    {
        return dockState == DockState.Float;
    }

    internal AwlCollection dtyt()
    {
        return contents;
    }

    internal AwlCollection GetDisplayedContents()
    {
        return displayedContents;
    }

    internal List<IShutdownNotifier> GetAllContents()
    {
        return allContents;
    }

    internal ContextMenuSurface GetHostComponent()
    {
        return menuSurface;
    }

    internal ClickableControl GetCaptionControl()
    {
        return captionButton;
    }

    internal CustomControlBase GetContentControl()
    {
        return customHost;
    }

    internal HostManager GetHostManager()
    {
        if (Parent is ParentPanel)
        {
            return ((ParentPanel)Parent).GetPaneRegistry();
        }
        return floatWindow != null ? floatWindow.GetPaneRegistry() : null;
    }

    /// <summary>The caption runs along the top; documents have none.</summary>
    internal Rectangle GetCaptionBounds()
    {
        if (dockState == DockState.Document)
        {
            return Rectangle.Empty;
        }
        return new Rectangle(0, 0, ClientRectangle.Width, SystemInformation.ToolWindowCaptionHeight);
    }

    /// <summary>The tab strip: at the top for documents, else at the bottom when more than one content is shown.</summary>
    internal Rectangle GetContentBounds()
    {
        if (dockState != DockState.Document && displayedContents.GetCount() <= 1)
        {
            return Rectangle.Empty;
        }
        int height = customHost.__na53e0f0c784ce17c21c4aade();
        int y = dockState == DockState.Document ? 0 : ClientRectangle.Height - height;
        return new Rectangle(0, y, ClientRectangle.Width, height);
    }

    /// <summary>Fits every displayed content into the room left by the caption and the tab strip.</summary>
    internal void UpdateTabs()
    {
        Rectangle caption = GetCaptionBounds();
        Rectangle strip = GetContentBounds();
        Rectangle room = new Rectangle(0, caption.Bottom, ClientRectangle.Width, ClientRectangle.Height - caption.Height - strip.Height);
        if (dockState == DockState.Document)
        {
            room.Y = strip.Bottom;
        }
        foreach (IShutdownNotifier content in allContents)
        {
            Control control = content.__nba51b5fb8e96770f33b8bb07().GetControl();
            if (displayedContents.Contains(content))
            {
                control.Bounds = room;
            }
            control.Visible = content == activeContent;
        }
    }

    internal bool IsSuspended()
    {
        return isHidden;
    }

    internal void UpdateVisibility(bool hidden)
    {
        if (isHidden == hidden)
        {
            return;
        }
        isHidden = hidden;
        Visible = !hidden;
        if (Parent != null)
        {
            Parent.PerformLayout();
        }
    }

    internal void ActivateOnMouse()
    {
        if (djw.aqlv(dockState) && paneSource.dsys != activeContent)
        {
            paneSource.dsys = activeContent;
        }
        else if (!isActivated && activeContent != null)
        {
            isActivated = true;
            activeContent.__nba51b5fb8e96770f33b8bb07().GetControl().Focus();
        }
    }

    /// <summary>Moves the pane into its own float window.</summary>
    internal void dtyy()
    {
        SetState(DockState.Float);
    }

    /// <summary>Puts a floating pane back where it was docked.</summary>
    internal void xzh()
    {
        SetState(restoreState);
    }

    /// <summary>Shows the tab page menu of the active content at a point of the given control.</summary>
    internal void xyw(Control control, Point position)
    {
        if (activeContent == null)
        {
            return;
        }
        ContextMenuStrip menu = activeContent.__nba51b5fb8e96770f33b8bb07().GetControl().ContextMenuStrip;
        if (menu != null)
        {
            menu.Show(control, position);
        }
    }

    internal void SetState(DockState state)
    {
        paneSource.bexf(true);
        if (state != DockState.Float)
        {
            restoreState = state;
        }
        dockState = state;
        HostManager current = GetHostManager();
        HostManager target = state == DockState.Float ? (floatWindow ?? new WindowManagerForm(paneSource, this)).GetPaneRegistry() : paneSource.GetDockWindow(state).GetPaneRegistry();
        if (current != target)
        {
            if (current != null)
            {
                current.Remove(this);
            }
            target.Add(this);
        }
        if (state == DockState.Float && !floatWindow.Visible)
        {
            floatWindow.Show(paneSource.FindForm());
        }
        foreach (IShutdownNotifier content in allContents)
        {
            content.__nba51b5fb8e96770f33b8bb07().SetState(state);
        }
        paneSource.bewz(true, true);
    }

    public partial class ContextMenuSurface
    {
        internal DockPanelControl GetOwnerPanel()
        {
            return owner;
        }

        public AnchorSide Side
        {
            get { return side; }
            set
            {
                side = value;
                Invalidate();
            }
        }
    }
}
