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

    /// <summary>Called with the entry and its store when the cursor enters the entry.</summary>
    internal System.Action<EntryRecord, DescriptorSet> mouseEntered;

    /// <summary>The store the entry is shown from.</summary>
    protected DescriptorSet helper
    {
        get { return primaryStyle; }
    }

    /// <summary>Whether the comparison source holds the entry as the same kind of value; every kind matches here.</summary>
    protected virtual bool HasMatchingSourceType()
    {
        return true;
    }

    /// <summary>Shows the entry in another view state.</summary>
    public virtual void ApplyMode(ViewMode mode)
    {
        stateKind = mode;
        Invalidate();
    }

    private void bchy(object sender, System.EventArgs e)
    {
        isHovered = true;
        if (mouseEntered != null)
        {
            mouseEntered(model, helper);
        }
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

    /// <summary>A size in logical units (96 DPI) in device pixels, read through GDI+ as BaseForm does, since
    /// Control.LogicalToDeviceUnits is missing on Mono.</summary>
    protected new int LogicalToDeviceUnits(int value)
    {
        using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(System.IntPtr.Zero))
        {
            return value * (int)System.Math.Round(graphics.DpiX) / 96;
        }
    }
}
