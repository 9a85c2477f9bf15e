internal sealed partial class SettingsPanel : System.Windows.Forms.UserControl
{
    private readonly ReportTemplate template;

    [System.Diagnostics.DebuggerBrowsableAttribute(
        System.Diagnostics.DebuggerBrowsableState.Never
    )]
    private bool isUpdating;

    private bool hasChanges;

    private System.Windows.Forms.Label label1;

    private System.Windows.Forms.Label label2;

    private System.Windows.Forms.Label label3;

    private System.Windows.Forms.Label label4;

    private System.Windows.Forms.Label label5;

    private System.Windows.Forms.TextBox valueTextBox;

    /// <summary>
    /// Starts as null; Dispose releases it only if it has been assigned.
    /// </summary>
    private System.ComponentModel.IContainer? components = null;

    /// <summary>
    /// The template is stored first and then yra() and duai() run in that order, so both can
    /// already read it.
    /// </summary>
    public SettingsPanel(ReportTemplate a)
    {
        template = a;
        yra();
        duai();
    }

    /// <summary>
    /// Components are disposed only when a is true, while base.Dispose runs in both cases.
    /// </summary>
    protected override void Dispose(bool a)
    {
        bool b = a && components != null;
        if (b)
        {
            components.Dispose();
        }

        base.Dispose(a);
    }
}
