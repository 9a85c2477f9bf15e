/*
 * A splash form with a logo and OK/Cancel buttons. After InitializeComponent it applies item tags
 * and loads a 48-pixel logo scaled to the form's DPI. In dark mode it recolors the button panel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class SplashForm : BaseForm
{

    private IContainer components = null;
    private PictureBox logoPicture;
    private Panel buttonPanel;
    private Button okButton;
    private Button cancelButton;
    private Label titleLabel;

    public SplashForm()
    {
        InitializeComponent();
        ItemTagTable.Apply(this);
        // Scales the base 48-pixel size by the form's DeviceDpi so the logo keeps its physical
        // size on high-DPI screens.
        logoPicture.Image = (Image)IconFactory.Create(new IconSource(StringTable.Get(192239751), (string)null), DpiScaler.Scale(48, base.DeviceDpi));
        if (Application.IsDarkModeEnabled)
        {
            buttonPanel.BackColor = Color.FromArgb(45, 49, 60);
            // Resetting returns the buttons to their default back color, which takes the dark-mode
            // look.
            okButton.ResetBackColor();
            cancelButton.ResetBackColor();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }
}
