using System.Drawing;
using System.Windows.Forms;
using ns15;
using ns45;
using ns47;
using ns60;

namespace bo
{
    /// <summary>
    /// The write dialog's (App.Indexes.ProgressDialog) helpers: its layout, and the write screens'
    /// row, status and check helpers it shares with the controller writer.
    /// </summary>
    internal static partial class AppHelpers
    {
        internal static void Initialize(App.Indexes.ProgressDialog form)
        {
            Panel header = new Panel();
            Panel buttons = new Panel();
            form.titleLabel = new Label();
            form.captionLabel = new Label();
            form.log = new Control20();
            form.startButton = new Button();
            form.cancelButton = new Button();
            form.SuspendLayout();
            form.titleLabel.Location = new Point(8, 8);
            form.titleLabel.Size = new Size(420, 18);
            form.captionLabel.Location = new Point(8, 28);
            form.captionLabel.Size = new Size(420, 18);
            header.Controls.AddRange(new Control[] { form.titleLabel, form.captionLabel });
            header.Dock = DockStyle.Top;
            header.Height = 52;
            form.startButton.Text = "Write";
            form.startButton.Location = new Point(256, 8);
            form.startButton.Size = new Size(80, 26);
            form.startButton.Click += form.OnStartClick;
            form.cancelButton.Text = "Close";
            form.cancelButton.Location = new Point(342, 8);
            form.cancelButton.Size = new Size(80, 26);
            form.cancelButton.DialogResult = DialogResult.Cancel;
            form.cancelButton.Click += form.OnCancelClick;
            buttons.Controls.AddRange(new Control[] { form.startButton, form.cancelButton });
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 42;
            form.log.Dock = DockStyle.Bottom;
            form.Controls.AddRange(new Control[] { header, form.log, buttons });
            form.CancelButton = form.cancelButton;
            form.Text = "Write Vehicle";
            form.ClientSize = new Size(440, 130);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ResumeLayout(false);
            form.PerformLayout();
        }

        internal static void Bind(Control21 row, Device device)
        {
            EditorUtilities.BindControllerRow(row, device);
        }

        internal static void Clear(Control20 log)
        {
            EditorUtilities.ClearStatus(log);
        }

        internal static void SetFlag(Control21 row, Control21.ItemStatus status)
        {
            EditorUtilities.SetRowStatus(row, status);
        }

        internal static string GetAppName()
        {
            return EditorUtilities.GetApplicationName();
        }

        internal static string GetVersion()
        {
            return EditorUtilities.GetVersion();
        }

        internal static string Describe(Form39.ExecutionResult result, App.Indexes.ProgressDialog form)
        {
            return EditorUtilities.DescribeExecutionResult(result, null);
        }

        internal static string Describe(Form39.LicenseResult result, App.Indexes.ProgressDialog form)
        {
            return EditorUtilities.DescribeLicenseResult(null, result);
        }

        /// <summary>
        /// Ends a run's busy state: the rows repaint with their status.
        /// </summary>
        internal static void EndBusy(App.Indexes.ProgressDialog form)
        {
            EditorUtilities.RefreshRows(form);
        }

        internal static EcuProtocol FindProvider(ModuleDescriptor resource, out string id)
        {
            return EditorUtilities.FindCalibration(resource, out id);
        }
    }
}
