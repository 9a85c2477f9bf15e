using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App.Chat
{
    /// <summary>
    /// The licensed work's progress form (Dialogs.ProgressForm): its layout, the typed answer of
    /// its input dialog, and the licence check in front of the work.
    /// </summary>
    internal static partial class AddressCodec
    {
        internal static void InitializeForm(Dialogs.ProgressForm form)
        {
            form.statusLabel = new Label();
            form.progressBar = new ProgressBar();
            form.SuspendLayout();
            form.statusLabel.Location = new Point(12, 12);
            form.statusLabel.Size = new Size(396, 20);
            form.progressBar.Location = new Point(12, 38);
            form.progressBar.Size = new Size(396, 20);
            form.progressBar.Minimum = 0;
            form.progressBar.Maximum = 100;
            form.Controls.AddRange(new Control[] { form.statusLabel, form.progressBar });
            form.ClientSize = new Size(420, 70);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.ControlBox = false;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ResumeLayout(false);
        }

        internal static string GetInputText(Protocol.InputDialog dialog)
        {
            return dialog.inputBox.Text;
        }

        /// <summary>Whose licences are asked for: this program's.</summary>
        internal static string GetLicenseContext()
        {
            return Application.ProductName;
        }

        /// <summary>The licences held for the program, from the licence holder.</summary>
        internal static IEnumerable<ae.LicenseItem> GetLicenseItems(string product)
        {
            return LicenseChecker.HeldLicenses(product);
        }

        /// <summary>
        /// Whether the licences given allow the request: one of them (null where none is held)
        /// grants the feature it asks for.
        /// </summary>
        internal static bool Validate(Discovery.LicenseRequest request, List<ae.LicenseItem> items, Defaults.ValidationSettings settings)
        {
            return items.Any(item => item != null && item.Feature == request.Feature);
        }
    }
}
