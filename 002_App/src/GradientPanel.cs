/// <summary>
/// The panel an entry of the tune shows in (missing from the tree, written from its caller
/// InfoLinkPanel): it keeps the entry it shows as its Source.
/// </summary>
internal class GradientPanel : System.Windows.Forms.UserControl
{
    protected readonly EntryRecord Source;

    public GradientPanel(EntryRecord entry)
    {
        Source = entry;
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
