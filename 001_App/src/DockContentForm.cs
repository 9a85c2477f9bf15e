/*
 * Form that serves as dockable content, handing tab text, tooltip and dock changes to a
 * DockingManager it creates for itself. A size change is deferred through BeginInvoke when the
 * dtaa object's dsze flag is set and a window handle exists.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

internal partial class DockContentForm : Form, IShutdownNotifier, IResettable
{
    private readonly DockingManager dockingManager;
    private string tabText;

    public DockContentForm()
    {
        this.dockingManager = new DockingManager(this, new lao(__n22f63afd64af268959389ef6));
        this.dockingManager.cxpi(new EventHandler(HandleDockChanged));
        // The ParentChanged handler is attached unless HookState.cotr() returns true; a null
        // result counts as false.
        if (!(HookState.cotr() ?? false))
        {
            ParentChanged += new EventHandler(HandleParentChanged);
        }
    }

    private static readonly object eventKey = new object();

    [Localizable(true)]
    [DefaultValue(null)]
    [LocalizedCategory("Category_Docking")]
    [LocalizedDescription("DockContent_TabText_Description")]
    public string TabText
    {
        set
        {
            DockingManager manager = __nba51b5fb8e96770f33b8bb07();
            // The text is stored in tabText and also passed to the manager, so both hold the same
            // value.
            this.tabText = value;
            manager.cxpi(value);
        }
    }

    [Localizable(true)]
    [Category("Appearance")]
    [DefaultValue(null)]
    [LocalizedDescription("DockContent_ToolTipText_Description")]
    public string ToolTipText
    {
        set
        {
            DockingManager manager = __nba51b5fb8e96770f33b8bb07();
            manager.cxpj(value);
        }
    }

    protected override void OnSizeChanged(EventArgs e)
    {
        SizeChangeState state = new SizeChangeState();
        state.Form = this;
        state.Args = e;
        // Deferral needs a created window handle, because BeginInvoke requires one; otherwise the
        // base handler runs at once with the same arguments.
        bool deferred = dtaa != null && dtaa.dsze && base.IsHandleCreated;
        if (deferred)
        {
            // SizeChangeState carries the form and the original arguments into the delegate queued
            // on the UI thread.
            base.BeginInvoke((Delegate)new MethodInvoker(state.bfgm));
        }
        else
        {
            base.OnSizeChanged(state.Args);
        }
    }

    private sealed partial class SizeChangeState
    {
        public DockContentForm Form;

        public EventArgs Args;
    }
}
