internal sealed partial class MessageForm2 {
    /// <summary>
    /// A read-only message box above a prompt, an input line and the OK/Cancel buttons.
    /// </summary>
    private void InitializeComponent() {
        messageBox = new global::System.Windows.Forms.RichTextBox();
        promptLabel = new global::System.Windows.Forms.Label();
        inputBox = new global::System.Windows.Forms.TextBox();
        okButton = new global::System.Windows.Forms.Button();
        cancelButton = new global::System.Windows.Forms.Button();
        SuspendLayout();
        messageBox.ReadOnly = true;
        messageBox.SetBounds(12, 12, 396, 150);
        promptLabel.SetBounds(12, 170, 396, 20);
        inputBox.SetBounds(12, 194, 396, 20);
        okButton.DialogResult = global::System.Windows.Forms.DialogResult.OK;
        okButton.SetBounds(246, 226, 78, 26);
        okButton.Text = "OK";
        cancelButton.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
        cancelButton.SetBounds(330, 226, 78, 26);
        cancelButton.Text = "Cancel";
        AcceptButton = okButton;
        CancelButton = cancelButton;
        ClientSize = new global::System.Drawing.Size(420, 264);
        Controls.AddRange(new global::System.Windows.Forms.Control[] { messageBox, promptLabel, inputBox, okButton, cancelButton });
        FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
        ResumeLayout(false);
        PerformLayout();
    }
}
