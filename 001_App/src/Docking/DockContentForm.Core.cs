using System;
using System.Windows.Forms;

internal partial class DockContentForm
{
    private DockPanel dtaa
    {
        get { return dockingManager.dtaa; }
    }

    public DockingManager GetDockHandler()
    {
        return dockingManager;
    }

    public DockingManager __nba51b5fb8e96770f33b8bb07()
    {
        return dockingManager;
    }

    public void __nba51b5fb8e96770f33b8bb07(EventArgs e)
    {
        OnActivated(e);
    }

    public void __nb7817148505400bd0330cea4(EventArgs e)
    {
        OnDeactivate(e);
    }

    /// <summary>The text a saved layout uses to find this content again.</summary>
    protected virtual string __n22f63afd64af268959389ef6()
    {
        return GetType().ToString();
    }

    /// <summary>Repaints with the current theme.</summary>
    public void Reset()
    {
        Invalidate(true);
    }

    private void HandleDockChanged(object sender, EventArgs e)
    {
        EventHandler handler = (EventHandler)Events[eventKey];
        if (handler != null)
        {
            handler(this, e);
        }
    }

    /// <summary>Content takes its parent's font.</summary>
    private void HandleParentChanged(object sender, EventArgs e)
    {
        if (Parent != null)
        {
            Font = Parent.Font;
        }
    }

    private void BaseSizeChanged(EventArgs e)
    {
        base.OnSizeChanged(e);
    }

    private sealed partial class SizeChangeState
    {
        public void bfgm()
        {
            Form.BaseSizeChanged(Args);
        }
    }
}
