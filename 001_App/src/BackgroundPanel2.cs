/*
 * Paints a docking panel surface with the theme's tab-strip background. The brush and strip margin
 * are read from the dock manager's theme once, at construction.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

[ToolboxItem(false)]
internal sealed class BackgroundPanel2 : DockPanelControl.ContextMenuSurface {
    private readonly SolidBrush backgroundBrush;

    public BackgroundPanel2(DockPanelControl panel) : base(panel) {
        backgroundBrush = panel.GetDockManager().Theme.Painter.GetBrush(panel.GetDockManager().Theme.Palette.GetTabStrip().GetBackground());
        StripMargin = panel.GetDockManager().Theme.GetMeasurements().GetStripMargin();
    }

    private int StripMargin { get; }

    protected override void OnPaint(PaintEventArgs e) {
        base.OnPaint(e);
        Rectangle bounds = ClientRectangle;
        // An empty or collapsed area is skipped.
        if (bounds.Width <= 0 || bounds.Height <= 0) {
            return;
        }
        // Top, bottom, left and right all fill the whole client area with the same brush; any
        // other side value paints only what the base class drew.
        switch (Side) {
            case AnchorSide.Top:
            case AnchorSide.Bottom:
                e.Graphics.FillRectangle(backgroundBrush, bounds);
                break;
            case AnchorSide.Left:
            case AnchorSide.Right:
                e.Graphics.FillRectangle(backgroundBrush, bounds);
                break;
        }
    }
}
