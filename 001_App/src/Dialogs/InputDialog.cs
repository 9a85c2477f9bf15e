using System.Drawing;
using System.Windows.Forms;

namespace Protocol
{
    /// <summary>
    /// Asks the user to type a value: the prompt's message above a text box, OK and Cancel.
    /// </summary>
    internal sealed class InputDialog : Form
    {
        internal readonly Label messageLabel = new Label();

        internal readonly TextBox inputBox = new TextBox();

        internal readonly Button okButton = new Button();

        internal readonly Button cancelButton = new Button();

        public InputDialog(string message)
        {
            SuspendLayout();
            messageLabel.Location = new Point(12, 12);
            messageLabel.Size = new Size(296, 34);
            messageLabel.Text = message;
            inputBox.Location = new Point(12, 50);
            inputBox.Size = new Size(296, 20);
            okButton.Text = "OK";
            okButton.Location = new Point(152, 82);
            okButton.Size = new Size(75, 23);
            okButton.DialogResult = DialogResult.OK;
            cancelButton.Text = "Cancel";
            cancelButton.Location = new Point(233, 82);
            cancelButton.Size = new Size(75, 23);
            cancelButton.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { messageLabel, inputBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(320, 117);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
