using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dialogs
{
    internal sealed partial class ProgressForm
    {
        private readonly Sessions2.LicenseModel licenseModel;

        private readonly Slots.DataSource dataSource;

        private readonly Metrics.ILogger activeLogger;

        private int rowHeight;

        private Point contentOffset;

        private IContainer components;

        internal Label statusLabel;

        internal ProgressBar progressBar;

        /// <summary>
        /// Queues the run behind the load, so it starts once the form is shown.
        /// </summary>
        private void StartWork()
        {
            BeginInvoke(new MethodInvoker(RunWork));
        }

        /// <summary>
        /// Runs the model's work with this form as its prompt handler and the licence check in
        /// front. Once the run is over, the form is disabled (which allows the close) and the
        /// dialog ends: OK when the work was licensed and carried out, Cancel otherwise.
        /// </summary>
        private void RunWork()
        {
            bool done = licenseModel.Run(ValidateLicense, this);
            if (activeLogger != null)
            {
                activeLogger.Log(done ? "Work completed." : licenseModel.Answers.Count == 0 ? "Work refused: no licence for it." : "Work cancelled.");
            }

            Enabled = false;
            DialogResult = done ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
