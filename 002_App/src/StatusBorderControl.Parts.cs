/// <summary>
/// The designer part and the hover handling of the entry border (missing from the tree, written
/// from the calls in StatusBorderControl.cs).
/// </summary>
internal partial class StatusBorderControl
{
    private void bcic()
    {
        components = new System.ComponentModel.Container();
        SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer | System.Windows.Forms.ControlStyles.ResizeRedraw, true);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }

    private void bchy(object sender, System.EventArgs e)
    {
        isHovered = true;
        Invalidate();
    }

    private void bchz(object sender, System.EventArgs e)
    {
        isHovered = false;
        Invalidate();
    }

    /// <summary>The entry is the active one while it holds the focus.</summary>
    protected bool gafw()
    {
        return ContainsFocus;
    }

    /// <summary>The lighter tone of a fill colour used in the middle band of the gradient.</summary>
    private static System.Drawing.Color bchy(System.Drawing.Color color)
    {
        return System.Windows.Forms.ControlPaint.Light(color, 0.5f);
    }

    /// <summary>
    /// The font entry panels write their values in: the given control's font, made once and shared
    /// by every panel.
    /// </summary>
    internal static System.Drawing.Font GetDefaultFont(System.Windows.Forms.Control control)
    {
        if (captionFont == null)
        {
            captionFont = new System.Drawing.Font(control.Font, System.Drawing.FontStyle.Regular);
        }
        return captionFont;
    }
}
