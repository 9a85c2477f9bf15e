/*
 * Builds a panel row with a title, a link label and a narrow text box. The box is sized and placed
 * from the link label's position at the current DPI.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class InfoLinkPanel : GradientPanel
{
    private IContainer components;

    private LinkLabel infoLinkLabel;

    private TextBox valueTextBox;

    private Label titleLabel;

    public InfoLinkPanel(EntryRecord entry) : base(entry)
    {
        // This call must come first, because the designer code creates the controls that the
        // following lines set.
        InitializeComponent();
        if (Application.IsDarkModeEnabled)
        {
            this.infoLinkLabel.LinkColor = Color.FromArgb(110, 200, 110);
        }
        this.titleLabel.Text = Source.GetTitle();
        this.infoLinkLabel.Text = null;
        this.valueTextBox.Font = StatusBorderControl.GetDefaultFont(this);
        // The panel takes the text box's preferred height, which depends on the font set just
        // above, so these two lines must keep this order.
        this.Height = this.valueTextBox.PreferredHeight;
        // Makes the box 56 logical units wide, ending at the link label's left edge, scaled to
        // device pixels for the current DPI.
        this.valueTextBox.SetBounds(this.infoLinkLabel.Left - LogicalToDeviceUnits(56), this.valueTextBox.Top, LogicalToDeviceUnits(56), this.valueTextBox.Height);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
