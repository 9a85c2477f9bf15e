/*
 * Sets up the about dialog. The designer layout is built first, then tags are applied, the icon is
 * loaded at a size computed from the form's DeviceDpi, and dark-mode colors are set. Dispose
 * releases the designer components.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// About dialog.
/// </summary>
internal sealed partial class AboutForm2 : BaseForm
{
    private Label infoLabel;
    private PictureBox iconPictureBox;
    private Panel buttonPanel;
    private Button primaryButton;
    private Button secondaryButton;
    private IContainer components = null;

    public AboutForm2()
    {
        InitializeComponent();
        ToolStripTags.Apply(this);
        iconPictureBox.Image = ResourceImages.GetImage(new NamePair2(KeyTables2.Lookup(192239751), null),
            DpiScaler.Scale(48, DeviceDpi));
        if (Application.IsDarkModeEnabled)
        {
            buttonPanel.BackColor = Color.FromArgb(45, 49, 60);
            // In dark mode only the panel gets an explicit color; resetting both buttons drops any
            // designer-set background so they fall back to their default.
            primaryButton.ResetBackColor();
            secondaryButton.ResetBackColor();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
