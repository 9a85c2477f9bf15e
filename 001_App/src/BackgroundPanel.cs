/// <summary>
/// A plain, non-selectable panel kept off the designer toolbox, whose background starts as and
/// resets to the system ControlLight color.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
internal sealed class BackgroundPanel : System.Windows.Forms.Control
{
    public BackgroundPanel()
    {
        base.SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);
        ResetBackColor();
    }

    public override void ResetBackColor()
    {
        BackColor = System.Drawing.SystemColors.ControlLight;
    }
}
