using System;
using System.Windows.Forms;

/// <summary>The docking state of one content form: its pane, dock state, tab text and close behaviour.</summary>
internal sealed class DockingManager : IDockManager
{
    private readonly Form form;
    private DockPanelControl pane;
    private DockPanel dockPanel;
    private DockState dockState = DockState.Unknown;
    private DockState restoreState = DockState.Document;
    private string tabText;
    private string toolTipText;
    private bool isHidden;
    private bool isShown;
    private EventHandler dockStateChanged;

    internal DockingManager(Form form, lao persistString)
    {
        this.form = form;
    }

    /// <summary>The tab of this content on the auto-hide strip, made by the strip on first use.</summary>
    internal object Item { get; set; }

    internal Form GetControl()
    {
        return form;
    }

    internal DockPanel dtaa
    {
        get { return pane != null ? pane.GetPaneSource() : dockPanel; }
    }

    internal void SetPane(DockPanelControl pane)
    {
        this.pane = pane;
        form.TopLevel = false;
        form.FormBorderStyle = FormBorderStyle.None;
        pane.Controls.Add(form);
    }

    internal void cxpi(EventHandler handler)
    {
        dockStateChanged += handler;
    }

    internal void cxpi(string value)
    {
        tabText = value;
    }

    internal void cxpj(string value)
    {
        toolTipText = value;
    }

    /// <summary>The tab text, or the form's caption when none is set.</summary>
    internal string dydi()
    {
        return string.IsNullOrEmpty(tabText) ? form.Text : tabText;
    }

    internal DockState dydu()
    {
        return dockState;
    }

    internal void SetState(DockState state)
    {
        if (dockState == state)
        {
            return;
        }
        if (state != DockState.Float)
        {
            restoreState = state;
        }
        dockState = state;
        if (dockStateChanged != null)
        {
            dockStateChanged(form, EventArgs.Empty);
        }
    }

    /// <summary>The state the content would take when made floating or docked; Unknown when it cannot.</summary>
    internal DockState cxpi(bool isFloat)
    {
        return isFloat ? DockState.Float : restoreState;
    }

    internal bool cxpo()
    {
        return dockState == DockState.Float;
    }

    internal void cxpo(bool value)
    {
        if (pane == null || value == cxpo())
        {
            return;
        }
        if (value)
        {
            pane.dtyy();
        }
        else
        {
            pane.xzh();
        }
    }

    /// <summary>Whether the user may drag this content.</summary>
    internal bool dydb()
    {
        return true;
    }

    /// <summary>Whether the content has a close button.</summary>
    internal bool dydt()
    {
        return true;
    }

    /// <summary>Whether closing only hides the content.</summary>
    internal bool cxpq()
    {
        return false;
    }

    internal bool IsHidden()
    {
        return isHidden;
    }

    internal void dyeb()
    {
        isHidden = true;
        form.Hide();
        if (pane != null)
        {
            pane.PerformLayout();
        }
    }

    internal void dyef()
    {
        form.Close();
    }

    internal bool IsShown()
    {
        return isShown;
    }

    internal void SetShown(bool value)
    {
        isShown = value;
    }
}
