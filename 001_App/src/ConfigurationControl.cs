/*
 * A user control with labels, value and description boxes, an enable check box and apply/reset
 * buttons, built by InitializeComponent. Its components container is released when the control is
 * disposed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal partial class ConfigurationControl : UserControl
{
    private NodeResult result;
    private IContainer components;
    private Label nameLabel;
    private Label descriptionLabel;
    private Label valueLabel;
    protected TextBox ValueBox;
    private Button applyButton;
    private Button resetButton;
    private RichTextBox descriptionBox;
    private RichTextBox detailsBox;
    protected CheckBox EnableCheck;

    public ConfigurationControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Evaluated once, when the type is initialized, so a later dark-mode change does not alter it.
    /// </summary>
    private static readonly Color HighlightColor = Application.IsDarkModeEnabled ? Color.Brown : Color.Pink;

    protected override void Dispose(bool disposing)
    {
        // Only managed components are released, and only on an explicit Dispose.
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }
}
