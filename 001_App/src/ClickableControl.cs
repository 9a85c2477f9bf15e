internal abstract partial class ClickableControl : System.Windows.Forms.Control
{
    /// <summary>
    /// Double-click messages are handled in WndProc because the control acts on the raw message.
    /// </summary>
    private const int WM_LBUTTONDBLCLK = 0x0203;

    private readonly DockPanelControl dockPanel;

    protected internal abstract int ComputeHitIndex();

    protected internal ClickableControl(DockPanelControl a)
    {
        dockPanel = a;
        base.SetStyle(
            System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer
            | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint
            | System.Windows.Forms.ControlStyles.ResizeRedraw
            | System.Windows.Forms.ControlStyles.UserPaint,
            true
        );
        // Not selectable, so clicking does not take keyboard focus.
        base.SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);
    }

    /// <summary>
    /// Right-button release passes the click point to yog(Point).
    /// </summary>
    protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs a)
    {
        base.OnMouseUp(a);
        bool b = a.Button == System.Windows.Forms.MouseButtons.Right;
        if (b)
        {
            yog(new System.Drawing.Point(a.X, a.Y));
        }
    }

    protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs a)
    {
        base.OnMouseDown(a);
        bool d = false;
        if (
            a.Button == System.Windows.Forms.MouseButtons.Left
            && yog().dtyu().dsyt
            && yog().dswg
            && yog().dswf != null
        )
        {
            // A left press starts the dock drag only when these state checks pass and either
            // djw.aqlv(yog().dswl) is false or the extra check succeeds.
            d =
                !djw.aqlv(yog().dswl)
                || __nb021426a0184c6dc57fef477();
        }
        bool b = d;
        if (b)
        {
            yog().dtyu().bewz((IDockManager)yog());
        }
    }

    protected override void WndProc(ref System.Windows.Forms.Message a)
    {
        bool b =
            a.Msg == WM_LBUTTONDBLCLK;
        if (b)
        {
            // When djw.aqlv is true, the double-click clears dsys and returns without passing the
            // message to the base window procedure.
            bool d = djw.aqlv(
                yog().dswl
            );
            if (d)
            {
                yog().dtyu().dsys = null;
                return;
            }
            else
            {
                bool g = yog().dtzt();
                if (g)
                {
                    yog().xzh();
                }
                else
                {
                    yog().dtyy();
                }
            }
        }
        base.WndProc(ref a);
    }
}
