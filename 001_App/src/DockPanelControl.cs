/*
 * A dockable pane control whose constructors all funnel into Initialize with a dock state,
 * optional float bounds, an optional pane to anchor to, a side and a proportion. Layout first
 * tells UpdateVisibility whether no contents are displayed, and unless suspended it then places
 * the caption and content controls and refreshes the tabs. Disposal unhooks the pane from its
 * float window's registry and its pane source before disposing the host component and the
 * subscription. A nested ContextMenuSurface starts a drag through the owning panel's pane source
 * on left mouse-down.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

[ToolboxItem(false)]
internal partial class DockPanelControl : UserControl, IDockManager, IBoundsSource
{
    /// <summary>
    /// Windows message sent when an inactive window is clicked; WndProc activates the pane when it
    /// arrives.
    /// </summary>
    private const int WM_MOUSEACTIVATE = 0x21;

    private ClickableControl captionButton;
    private CustomControlBase customHost;
    private bool disposeGuard;
    private IShutdownNotifier ownerContent;
    private IDisposable subscription;
    private object userState;
    private AwlCollection contents;
    private AwlCollection displayedContents;
    private DockPanel paneSource;
    private bool isActivated;
    private bool isHidden;
    private LayoutState layoutState;
    private bool isFloatingLocked;
    private int zOrderIndex;
    private IShutdownNotifier activeContent;
    private ParentPanel parentPanel;
    private ContextMenuSurface menuSurface;
    private bool allowLayout = true;
    private bool allowRedock = true;
    private DockState dockState = DockState.Unknown;

    private static readonly object firstEventKey = new object();
    private static readonly object secondEventKey = new object();
    private static readonly object thirdEventKey = new object();

    protected internal DockPanelControl(IShutdownNotifier content, DockState dockState, bool show)
    {
        // Docked in the given state with no anchor pane, using the right side and a 0.5 proportion
        // as defaults.
        Initialize(content, dockState, false, Rectangle.Empty, null, AnchorSide.Right, 0.5, show);
    }

    protected internal DockPanelControl(IShutdownNotifier content, WindowManagerForm floatWindow, bool show)
    {
        if (floatWindow == null)
        {
            throw new ArgumentNullException(StringResolver2.Resolve(-1667191634));
        }
        // Anchored to whatever pane the float window's registry finds for this control, looked up
        // before Initialize runs.
        Initialize(content, DockState.Float, false, Rectangle.Empty, floatWindow.GetPaneRegistry().FindPane(this), AnchorSide.Right, 0.5, show);
    }

    protected internal DockPanelControl(IShutdownNotifier content, DockPanelControl previousPane, AnchorSide alignment, double proportion, bool show)
    {
        if (previousPane == null)
        {
            throw new ArgumentNullException(StringResolver2.Resolve(-1667191623));
        }
        // Takes its dock state from the previous pane and places itself on the given side with the
        // given proportion.
        Initialize(content, previousPane.CurrentState, false, Rectangle.Empty, previousPane, alignment, proportion, show);
    }

    protected internal DockPanelControl(IShutdownNotifier content, Rectangle floatWindowBounds, bool show)
    {
        // This is the only constructor that passes true and real bounds; the others pass false and
        // Rectangle.Empty.
        Initialize(content, DockState.Float, true, floatWindowBounds, null, AnchorSide.Right, 0.5, show);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // In design mode, disposeGuard makes any repeat call return before the cleanup runs.
            if (DesignModeCheck.IsActive())
            {
                if (disposeGuard)
                {
                    return;
                }
                disposeGuard = true;
            }

            dockState = DockState.Unknown;

            if (GetFloatWindow() != null)
            {
                GetFloatWindow().GetPaneRegistry().Remove(this);
            }

            if (GetPaneSource() != null)
            {
                GetPaneSource().Detach(this);
                paneSource = null;
            }

            GetHostComponent().Dispose();

            if (subscription != null)
            {
                subscription.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    protected override void OnLayout(LayoutEventArgs e)
    {
        // This runs even while layout is suspended; true is passed when no contents are displayed.
        UpdateVisibility(GetDisplayedContents().GetCount() == 0);

        if (!IsSuspended())
        {
            GetCaptionControl().Bounds = GetCaptionBounds();
            GetContentControl().Bounds = GetContentBounds();
            UpdateTabs();

            // Each content that is displayed, and whose handler reports it as shown with a visible
            // control, has its shown flag cleared.
            foreach (IShutdownNotifier content in GetAllContents())
            {
                if (GetDisplayedContents().Contains(content))
                {
                    if (content.GetDockHandler().IsShown() && content.GetDockHandler().GetControl().Visible)
                    {
                        content.GetDockHandler().SetShown(false);
                    }
                }
            }
        }

        base.OnLayout(e);
    }

    protected override void WndProc(ref Message m)
    {
        // The pane is activated before the message reaches base handling.
        if (m.Msg == WM_MOUSEACTIVATE)
        {
            ActivateOnMouse();
        }
        base.WndProc(ref m);
    }

    protected override void OnParentChanged(EventArgs e)
    {
        base.OnParentChanged(e);

        // A parent that is not a ParentPanel yields null, so moving to an ordinary control still
        // clears parentPanel.
        ParentPanel newParent = Parent as ParentPanel;
        if (!ReferenceEquals(newParent, parentPanel))
        {
            if (parentPanel != null)
            {
                // The old ParentPanel is asked to lay out again after losing this pane.
                parentPanel.PerformLayout();
            }
            parentPanel = newParent;
        }
    }

    /// <summary>
    /// Pairs a slot key with an integer index.
    /// </summary>
    private struct SlotEntry
    {
        public SlotKey slot;
        public int index;

        public SlotEntry(SlotKey slot, int index)
        {
            this.slot = slot;
            this.index = index;
        }
    }

    [ToolboxItem(false)]
    public partial class ContextMenuSurface : Control, IWindowBounds, IBoundsSource
    {
        private readonly DockPanelControl owner;
        private AnchorSide side;

        public ContextMenuSurface(DockPanelControl owner)
        {
            // Not selectable, so clicking the surface does not move focus to it.
            SetStyle(ControlStyles.Selectable, false);
            this.owner = owner;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                // Only the left button starts a drag, and the surface's bounds are first converted
                // from parent client coordinates to screen coordinates.
                GetOwnerPanel().GetPaneSource().BeginDrag(this, Parent.RectangleToScreen(Bounds));
            }
        }
    }
}
