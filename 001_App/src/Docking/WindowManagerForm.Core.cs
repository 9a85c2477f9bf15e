using System.Drawing;
using System.Windows.Forms;

internal sealed partial class WindowManagerForm
{
    private void bfmq(DockPanel dockPanel, DockPanelControl pane, bool boundsSpecified, Rectangle bounds)
    {
        hostManager = new HostManager(this);
        FormBorderStyle = FormBorderStyle.SizableToolWindow;
        ShowInTaskbar = false;
        SuspendLayout();
        if (boundsSpecified)
        {
            Bounds = bounds;
            StartPosition = FormStartPosition.Manual;
        }
        else
        {
            StartPosition = FormStartPosition.WindowsDefaultLocation;
            Size = dockPanel.DefaultFloatWindowSize;
        }
        dockPaneSource = dockPanel;
        Owner = dockPanel.FindForm();
        dockPanel.AddFloatWindow(this);
        if (pane != null)
        {
            pane.SetFloatWindow(this);
        }
        ResumeLayout();
    }

    internal DockPanel dvuh()
    {
        return dockPaneSource;
    }

    internal HostManager GetPaneRegistry()
    {
        return hostManager;
    }

    internal ReadOnlyItemCollection __nadbcd1dca21cfe63f7c47c40()
    {
        return hostManager.GetVisiblePanes();
    }

    /// <summary>Whether the user may drag this window to a dock place.</summary>
    internal bool dtao
    {
        get { return activateOnClick; }
    }

    /// <summary>Whether a double click on the title bar docks the window again.</summary>
    internal bool dtap
    {
        get { return dockOnDoubleClick; }
    }

    /// <summary>The close box is shown while some floating content can be closed.</summary>
    private void dvuj()
    {
        if (IsDisposed)
        {
            return;
        }
        foreach (DockPanelControl pane in __nadbcd1dca21cfe63f7c47c40())
        {
            foreach (IShutdownNotifier content in pane.dtyt())
            {
                if (content.__nba51b5fb8e96770f33b8bb07().dydu() == DockState.Float && content.__nba51b5fb8e96770f33b8bb07().dydt())
                {
                    ControlBox = true;
                    return;
                }
            }
        }
        ControlBox = __nadbcd1dca21cfe63f7c47c40().Count == 0;
    }

    /// <summary>The title is the tab text of the only pane's active content.</summary>
    private void dvui()
    {
        DockPanelControl onlyPane = __nadbcd1dca21cfe63f7c47c40().Count == 1 ? __nadbcd1dca21cfe63f7c47c40()[0] : null;
        Text = onlyPane == null || onlyPane.dswf == null ? string.Empty : onlyPane.dswf.__nba51b5fb8e96770f33b8bb07().dydi();
    }
}
