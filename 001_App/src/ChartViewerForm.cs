/*
 * Chart viewer form whose constructor first runs zca, then registers the form with ItemTagTable
 * and gives both toolbar buttons icons. The icons are sized to the toolbar's image scaling width.
 * The primary button's margin is also adjusted by a DPI-scaled amount.
 */
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

internal sealed partial class ChartViewerForm : ComponentHost
{
    private bool initialized;

    private ActionItem action;

    private string caption;

    private bool paused;

    private bool following;

    private bool dirty;

    private IContainer components;

    private PictureBox pictureBox;

    private ToolStrip toolStrip;

    private ToolStripButton primaryButton;

    private ToolStripButton secondaryButton;

    private Chart chart;

    public ChartViewerForm()
    {
        zca();
        ItemTagTable.cokp(this);
        // Only the width of ImageScalingSize is passed to IconFactory, so icon size follows the
        // toolbar's scaled image width.
        Size p = toolStrip.ImageScalingSize;
        int q = p.Width;
        primaryButton.Image = (Image)IconFactory.avik(new IconSource(azc.yty(519449136), null), q);
        // LogicalToDeviceUnits scales 100 logical units to pixels for the current DPI, e.g. 200
        // pixels at 192 DPI.
        primaryButton.Margin = MarginHelper.ule(primaryButton.Margin, base.LogicalToDeviceUnits(100));
        secondaryButton.Image = (Image)IconFactory.avik(new IconSource(azc.yty(1023252823), null), q);
        typeof(DataGridView)
            .GetProperty(
                azc.yty(590726751),
                BindingFlags.Instance | BindingFlags.NonPublic
            )
            .SetValue(chart, true, null);
    }

    protected override void Dispose(bool a)
    {
        if (a && components != null)
        {
            components.Dispose();
        }

        base.Dispose(a);
    }
}
