/*
 * A Windows Forms form with a tool strip of text buttons and icon buttons, set up in the
 * constructor after designer initialization. The icons are sized to the tool strip's image scaling
 * width. The large buttons get a bold 14-point font and the small buttons a bold 11-point font.
 * Dispose frees the designer container only when disposing is true, and then calls the base.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class ToolbarForm : GridFormBase
{
    private bool firstFlag;
    private TrackingSession session;
    private bool secondFlag;
    private bool thirdFlag;
    private int counter;
    private bool fourthFlag;
    private IContainer components;
    private ToolStrip toolStrip;
    private ToolStripButton firstLargeButton;
    private ToolStripButton secondLargeButton;
    private ToolStripButton firstSmallButton;
    private ToolStripButton secondSmallButton;
    private ToolStripButton thirdSmallButton;
    private ToolStripSeparator toolSeparator;
    private ToolStripButton secondIconButton;
    private ToolStripButton firstIconButton;


    public ToolbarForm()
    {
        // Runs before any control is touched, because the steps below read toolStrip and its
        // buttons.
        InitializeComponent();
        ItemTagTable.cokp(this);
        Size img = toolStrip.ImageScalingSize;
        // Only the width is used, so each icon is created at the scaling width as its size.
        int sz = img.Width;
        firstIconButton.Image = IconFactory.avik(new IconSource(BlockTables2.dqxr(568027320), null), sz);
        secondIconButton.Image = IconFactory.avik(new IconSource(BlockTables2.dqxr(1501188653), null), sz);
        // Both large buttons share one Font instance. The three small buttons share another one,
        // in the tool strip's own font family.
        firstLargeButton.Font = secondLargeButton.Font = new System.Drawing.Font(BlockTables2.dqxr(2028857184), 14f, System.Drawing.FontStyle.Bold);
        firstSmallButton.Font = secondSmallButton.Font = thirdSmallButton.Font = new System.Drawing.Font(toolStrip.Font.FontFamily, 11f, System.Drawing.FontStyle.Bold);
        toolStrip.SendToBack();
    }

    protected override void Dispose(bool disposing)
    {
        // The container is skipped when it is null, and also during finalization, when disposing
        // is false.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

}
