using System;
using System.Drawing;

/// <summary>The table the chart grid shows (missing from the tree, written from its callers): its cells are the
/// baseline the edited values are shaded against, its axes give the titles and the shape of CreateDataSet.</summary>
internal sealed partial class ChartGridControl
{
    internal Matrix2<object, object> AppModel { get; private set; }

    /// <summary>A size in logical units (96 DPI) in device pixels, read through GDI+ as BaseForm does, since
    /// Control.LogicalToDeviceUnits is missing on Mono.</summary>
    private new int LogicalToDeviceUnits(int value)
    {
        using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
        {
            return value * (int)Math.Round(graphics.DpiX) / 96;
        }
    }
}
