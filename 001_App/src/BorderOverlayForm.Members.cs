internal partial class BorderOverlayForm
{
    /// <summary>
    /// The colour of the inset fill; null paints nothing. Setting it repaints the overlay.
    /// </summary>
    public System.Drawing.Color? BorderColor
    {
        get => borderColor;
        set
        {
            borderColor = value;
            Invalidate();
        }
    }

    /// <summary>
    /// The inset fill follows the size, so a resize repaints the whole overlay.
    /// </summary>
    private void HandleSizeChanged(object sender, System.EventArgs e)
    {
        Invalidate();
    }
}
