using System;

internal partial class BorderOverlayForm : System.Windows.Forms.Form
{
    [field: System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Drawing.Color? borderColor;

    public BorderOverlayForm()
    {
        // The window has no border, does not appear in the taskbar, cannot be selected, and is
        // disabled, so it takes no input focus. It also stays on top.
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        ShowInTaskbar = false;
        SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);
        Enabled = false;
        TopMost = true;
        SizeChanged += HandleSizeChanged;
    }

    protected override System.Windows.Forms.CreateParams CreateParams
    {
        get
        {
            var createParams = base.CreateParams;
            createParams.ExStyle |= 134217856;
            return createParams;
        }
    }

    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
        // Message 132 is answered here with -1 and returns early, so it never reaches the base
        // handler. Every other message goes through base.
        if (m.Msg == 132)
        {
            m.Result = new IntPtr(-1);
            return;
        }
        base.WndProc(ref m);
    }

    protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
    {
        base.OnPaint(e);
        if (!BorderColor.HasValue)
            return;
        var clientRectangle = ClientRectangle;
        // The inset is 5 logical units scaled for DPI, so it is 10 pixels at 200%.
        int num = LogicalToDeviceUnits(5);
        // A client area no more than twice the inset in either direction leaves nothing to fill,
        // so painting is skipped.
        if (clientRectangle.Width <= 2 * num || clientRectangle.Height <= 2 * num)
            return;
        // The fill is inset on every side. For example, a 100×60 client area with a 5-pixel inset
        // gives a 90×50 rectangle at (5,5).
        var rect = new System.Drawing.Rectangle(new System.Drawing.Point(clientRectangle.Location.X
        + num, clientRectangle.Location.Y + num), new System.Drawing.Size(clientRectangle.Width - 2 * num, clientRectangle.Height
        - 2 * num));
        e.Graphics.FillRectangle(new System.Drawing.SolidBrush(BorderColor.Value), rect);
    }

    /// <summary>
    /// Showing the overlay does not take activation from the currently active window.
    /// </summary>
    protected override bool ShowWithoutActivation => true;
}
