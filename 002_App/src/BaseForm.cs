using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The base of the editor's owned tool windows (missing from the tree, written from its callers).
/// It gives its screens the display's DPI and scales logical units by it, read through GDI+ so
/// this also works where Control.DeviceDpi is missing (Mono).
/// </summary>
internal class BaseForm : Form
{
    protected new int DeviceDpi
    {
        get { return ScreenDpi(); }
    }

    /// <summary>The display's DPI, for controls too (which can't derive from this form).</summary>
    internal static int ScreenDpi()
    {
        using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
        {
            return (int)Math.Round(graphics.DpiX);
        }
    }

    /// <summary>A size in logical units (96 DPI) in device pixels: 25 gives 50 at 192 DPI.</summary>
    protected new int LogicalToDeviceUnits(int value)
    {
        return value * DeviceDpi / 96;
    }

    protected new Size LogicalToDeviceUnits(Size value)
    {
        return new Size(LogicalToDeviceUnits(value.Width), LogicalToDeviceUnits(value.Height));
    }
}
