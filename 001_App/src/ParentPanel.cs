/*
 * Panel that hosts the dock panes for one dock state of a DockPanel, docking itself to the
 * matching edge or filling the area for documents. Each edge state gets a splitter from the dock
 * panel's factory on the opposite side, and layout hides the panel whenever it has no visible
 * panes.
 */
using System.ComponentModel;
using System.Windows.Forms;

[ToolboxItem(false)]
internal partial class ParentPanel : Panel, IFormHost, Host, IWindowBounds, IBoundsSource
{
    private DockPanel paneSource;

    private DockState dockState;

    private SplitterControl splitter;

    private HostManager hostManager;

    protected internal ParentPanel(DockPanel parent, DockState dockState)
    {
        hostManager = new HostManager(this);
        paneSource = parent;
        this.dockState = dockState;
        // The panel starts hidden, and OnLayout shows it once visible panes exist; layout is
        // suspended so the docking changes below are applied together.
        this.Visible = false;
        this.SuspendLayout();
        if (__nadbcd1dca21cfe63f7c47c40() == DockState.DockLeft ||
            __nadbcd1dca21cfe63f7c47c40() == DockState.DockRight ||
            __nadbcd1dca21cfe63f7c47c40() == DockState.DockTop ||
            __nadbcd1dca21cfe63f7c47c40() == DockState.DockBottom)
        {
            // Only the four edge states create a splitter; in Document or any other state splitter
            // stays null, and the branches below do not touch it.
            splitter = __n2ef0569b6cdfe684e7e9a0cc().dsyq.besz().duvr().GetRegion(this);
            this.Controls.Add((Control)splitter);
        }
        if (__nadbcd1dca21cfe63f7c47c40() == DockState.DockLeft)
        {
            // The splitter goes on the panel's inner edge: a left-docked panel, for example, gets
            // its splitter on its right side.
            this.Dock = DockStyle.Left;
            splitter.Dock = DockStyle.Right;
        }
        else if (__nadbcd1dca21cfe63f7c47c40() == DockState.DockRight)
        {
            this.Dock = DockStyle.Right;
            splitter.Dock = DockStyle.Left;
        }
        else if (__nadbcd1dca21cfe63f7c47c40() == DockState.DockTop)
        {
            this.Dock = DockStyle.Top;
            splitter.Dock = DockStyle.Bottom;
        }
        else if (__nadbcd1dca21cfe63f7c47c40() == DockState.DockBottom)
        {
            this.Dock = DockStyle.Bottom;
            splitter.Dock = DockStyle.Top;
        }
        else if (__nadbcd1dca21cfe63f7c47c40() == DockState.Document)
        {
            this.Dock = DockStyle.Fill;
        }
        this.ResumeLayout();
    }

    protected override void OnLayout(LayoutEventArgs levent)
    {
        // dwac() runs on the pane list before its count is read, and again after the panel is made
        // visible; Visible is written only when its value actually changes.
        GetVisiblePanes().dwac();
        if (GetVisiblePanes().Count == 0)
        {
            if (this.Visible)
            {
                this.Visible = false;
            }
        }
        else if (!this.Visible)
        {
            this.Visible = true;
            GetVisiblePanes().dwac();
        }
        base.OnLayout(levent);
    }
}
