internal sealed partial class MessageForm2 : global::System.Windows.Forms.Form {
    private global::System.Windows.Forms.RichTextBox messageBox;

    private global::System.Windows.Forms.Label promptLabel;

    private global::System.Windows.Forms.TextBox inputBox;

    private global::System.Windows.Forms.Button okButton;

    private global::System.Windows.Forms.Button cancelButton;

    /// <summary>
    /// This field is built during field initialization, before the constructor body runs. Only
    /// static lookups can be used here, not controls.
    /// </summary>
    private readonly string message = SecondaryKeyTables10.GetString(246389212) + global::System.Environment.NewLine + global::System.Environment.NewLine + SecondaryKeyTables10.GetString(1678270495);

    private global::System.ComponentModel.IContainer components = null;
    /// <summary>
    /// This is the standard designer dispose pattern. The components are released only when
    /// disposing is true. When called from the finalizer, disposing is false and only the base
    /// cleanup runs.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        var shouldDispose = disposing && components != null;
        if (shouldDispose) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    public MessageForm2() {
        // InitializeComponent creates messageBox. Setting Text before this call would throw
        // NullReferenceException.
        InitializeComponent();
        messageBox.Text = message;
    }
}
