internal sealed partial class LayoutState {
    private readonly DockPanelControl dockPanel;

    /// <summary>
    /// The host manager and both panels start null, so code reading them must handle the unset case
    /// until they are assigned.
    /// </summary>
    private HostManager hostManager = null;

    private DockPanelControl primaryPanel = null;

    private bool _segment = false;

    private DockPanelControl secondaryPanel = null;

    /// <summary>
    /// Both anchor-side and ratio pairs start at AnchorSide.Left and 0.5.
    /// </summary>
    private AnchorSide right_construct_conn = AnchorSide.Left;

    private double right_construct_conn_break = 0.5;

    private AnchorSide right_construct_conn_break_roi = AnchorSide.Left;

    private double construct_conn_break_roi = 0.5;

    /// <summary>
    /// The three rectangles start as Rectangle.Empty, zero location and size, until they are set.
    /// </summary>
    private System.Drawing.Rectangle construct_conn_break_roi_xy = System.Drawing.Rectangle.Empty;

    private System.Drawing.Rectangle construct_conn_lectron_roi = System.Drawing.Rectangle.Empty;

    private System.Drawing.Rectangle construct_conn_centr_roi = System.Drawing.Rectangle.Empty;

    /// <summary>
    /// Only the dock panel is supplied; every other field keeps the initial value given above.
    /// </summary>
    internal LayoutState(DockPanelControl dockPanel) {
        this.dockPanel = dockPanel;
    }
}
