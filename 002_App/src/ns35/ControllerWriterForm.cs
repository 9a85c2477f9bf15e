/*
 * Writes calibrations to a vehicle's controllers and adds one status row per device when the form
 * is shown. A start click runs checks on the UI thread in order: connection, the license for the
 * first row's controller kind, then a per-row ID match against the chosen calibration. Any failure
 * shows an error and re-enables both buttons. When every check passes, a BackgroundWorker does the
 * write, and progress reaches the status panel through Process. The abort button's text acts as
 * state: "Abort" while writing and "Close" afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using App.Annotations;
using App.Contracts;
using ns60;
using ns15;
using ns27;
using ns45;
using ns46;
using ns47;
using ns50;
using ns62;

namespace ns35
{
    internal partial class ControllerWriterForm : Form39, IProcessor<ProcessResult, ProgressInfo>, IProgress<ProgressInfo>
    {
        protected ControllerWriterForm()
        {
            EditorUtilities.InitializeWriterForm(this);
        }

        /// <summary>
        /// The protected parameterless constructor leaves vehicle null, and OnShown then adds no
        /// rows.
        /// </summary>
        public ControllerWriterForm(IConnectionSource connectionSource, IConverterHost converterHost, DeviceList devices, string name) : base(connectionSource, converterHost)
        {
            if (devices == null)
            {
                throw new ArgumentNullException();
            }
            EditorUtilities.InitializeWriterForm(this);
            this.vehicle = devices;
            this.nameLabel.Text = name;
            this.vinLabel.Text = "VIN: " + devices.GetVin();
        }

        /// <summary>
        /// The default returns true, so an unlicensed vehicle goes ahead. An override that returns
        /// false makes OnWriteClick stop with "Unlicensed Vehicle".
        /// </summary>
        protected virtual bool ConfirmWrite()
        {
            return true;
        }

        protected virtual ushort ParseAddress(string text)
        {
            return 0;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (this.vehicle == null)
            {
                return;
            }
            foreach (Device device in this.vehicle.ilist_0)
            {
                Control21 row = new Control21();
                this.Controls.Add(row);
                row.BringToFront();
                // Each row grows the form by its height minus one. While the form's Top is above
                // 100, the form also moves up by half that amount. For example, a 31-pixel row
                // adds 30 to Height and lifts Top by 15.
                if (this.Top > 100)
                {
                    this.Top -= (row.Height - 1) / 2;
                }
                this.Height += row.Height - 1;
                // Each new row is placed 7 pixels above the status panel's current top and brought
                // to the front.
                row.Top = this.statusPanel.Top - row.Height - 7;
                row.IsWriting = true;
                EditorUtilities.BindControllerRow(row, device);
                // OnWriteClick takes the first entry of this map for the license check, so it
                // relies on at least one row existing.
                this.rows.Add(row, device);
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing is cancelled while the abort button is disabled or still reads "Abort". This
            // includes the checks and the commit phase.
            if (!this.abortButton.Enabled || this.abortButton.Text == "Abort")
            {
                e.Cancel = true;
            }
            base.OnClosing(e);
        }

        internal void OnWriteClick(object sender, EventArgs e)
        {
            // Both buttons are disabled so the checks cannot be started twice, and every early
            // return below re-enables them.
            this.startButton.Enabled = false;
            this.abortButton.Enabled = false;
            EditorUtilities.ClearStatus(this.statusPanel);
            foreach (object control in this.Controls)
            {
                if (control is Control21)
                {
                    EditorUtilities.SetRowStatus(control as Control21, Control21.ItemStatus.None);
                }
            }
            if (this.hyper != null)
            {
                this.hyper.AddToLog(string.Concat(EditorUtilities.GetApplicationName(), " ", EditorUtilities.GetVersion(), ": Controller Writer Write"));
            }

            Form39.ExecutionResult execution = this.Conn;
            if (execution != Form39.ExecutionResult.Good)
            {
                this.statusPanel.DisplayError(EditorUtilities.DescribeExecutionResult(execution, this));
                this.startButton.Enabled = true;
                this.abortButton.Enabled = true;
                return;
            }

            // Only the first row's controller kind is checked. An Error result is described by
            // DescribeLicenseResult, and an Unlicensed result stops only if ConfirmWrite declines.
            Form39.LicenseResult license = this.CheckLicense(this.rows.First().Key.Controller.GetKind());
            if (license == Form39.LicenseResult.Error || (license == Form39.LicenseResult.Unlicensed && !this.ConfirmWrite()))
            {
                if (license == Form39.LicenseResult.Error)
                {
                    this.statusPanel.DisplayError(EditorUtilities.DescribeLicenseResult(this, license));
                }
                else
                {
                    this.statusPanel.DisplayError("Unlicensed Vehicle");
                }
                this.startButton.Enabled = true;
                this.abortButton.Enabled = true;
                EditorUtilities.RefreshRows(this);
                return;
            }

            foreach (KeyValuePair<Control21, Device> entry in this.rows)
            {
                // A row is skipped if it is not set to Write, has no controller, lacks a flag_5
                // identifier or has no module descriptor for its kind.
                if (entry.Key.Actions != Enum80.Write || entry.Key.Controller == null)
                {
                    continue;
                }
                Dictionary<InfoKey, object> info = entry.Key.Controller.method_24().ReadIdentifiers(entry.Value.ilist_0);
                if (!info.ContainsKey(InfoKey.flag_5))
                {
                    continue;
                }
                ModuleDescriptor module = this.moduleCatalog.FindDescriptor(entry.Key.Controller.GetKind());
                if (module == null)
                {
                    continue;
                }
                string fileName;
                // If no calibration is found, one download is tried and the lookup repeated. If it
                // still fails, only the module flag test below can report a mismatch.
                EcuProtocol calibration = EditorUtilities.FindCalibration(module, out fileName);
                if (calibration == null)
                {
                    new CalibrationWriter(this.mADL, this.hyper).Download(module, entry.Key.Controller.GetKind(), null);
                    calibration = EditorUtilities.FindCalibration(module, out fileName);
                }
                bool mismatch = false;
                // Example: for ShortIdController, "ABCDEFGHIJKL.HEX" trims to "ABCDEFGHIJ", which
                // must equal the controller's flag_5 value as text.
                if (calibration != null && TrimFileName(fileName, entry.Key.Controller.GetKind()) != info[InfoKey.flag_5].ToString())
                {
                    mismatch = true;
                }
                if ((module.GetFlags() & ModuleDescriptor.ModuleFlags.MatchOperatingSystem) != 0 && TrimFileName(module.GetFileName(), entry.Key.Controller.GetKind()) != info[InfoKey.flag_5].ToString())
                {
                    mismatch = true;
                }
                if (mismatch)
                {
                    this.statusPanel.DisplayError(string.Concat("Write calibration selected for [", entry.Key.Controller.GetName(), "] but operating system ID's are different."));
                    this.startButton.Enabled = true;
                    this.abortButton.Enabled = true;
                    EditorUtilities.RefreshRows(this);
                    return;
                }
            }

            // The abort button is set to "Abort" and enabled before the worker starts, since
            // OnAbortClick and Process look for that state. abortRequested is reset so an earlier
            // abort does not carry over.
            this.abortButton.Text = "Abort";
            this.abortButton.Enabled = true;
            this.writeWorker = new BackgroundWorker();
            this.abortRequested = false;
            this.writeWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_0_DoWork);
            this.writeWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnWriteCompleted);
            this.writeWorker.RunWorkerAsync();
        }

        private static string TrimFileName(string fileName, ItemKind kind)
        {
            // Suffixes are matched case-sensitively, ".HEX" before ".H32". So "X.H32.HEX" becomes
            // "X", while "X.hex" is kept whole.
            string id = fileName;
            if (id.EndsWith(".HEX"))
            {
                id = id.Substring(0, id.Length - 4);
            }
            if (id.EndsWith(".H32"))
            {
                id = id.Substring(0, id.Length - 4);
            }
            // Only ShortIdController IDs are cut to their first 10 characters, and other kinds are
            // compared in full.
            if (kind == ItemKind.ShortIdController && id.Length > 10)
            {
                id = id.Substring(0, 10);
            }
            return id;
        }

        internal void OnAbortClick(object sender, EventArgs e)
        {
            // A click sets the flag only while writing, and in the "Close" state it does nothing
            // here.
            if (this.abortButton.Text == "Abort")
            {
                this.abortRequested = true;
            }
        }

        public ProcessResult Process(ProgressInfo progress)
        {
            // Invoke sets the button on its own thread. Disabling it at Committing also makes
            // OnClosing refuse to close until the write completes.
            if (progress.Kind == ProgressInfo.ProgressKind.Committing && this.abortButton.Text == "Abort")
            {
                this.abortButton.Invoke(new MethodInvoker(this.DisableAbort));
            }
            return this.statusPanel.Process(progress);
        }

        void IProgress<ProgressInfo>.Report(ProgressInfo value)
        {
            // The ProcessResult from Process is discarded here.
            this.Process(value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnWriteCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Whatever the worker's outcome, the rows are refreshed and the button becomes
            // "Close", which lets OnClosing close the form.
            EditorUtilities.RefreshRows(this);
            this.startButton.Enabled = true;
            this.abortButton.Enabled = true;
            this.abortButton.Text = "Close";
        }

        private void DisableAbort()
        {
            this.abortButton.Enabled = false;
        }

        protected readonly DeviceList vehicle;

        private readonly Dictionary<Control21, Device> rows = new Dictionary<Control21, Device>();

        private BackgroundWorker writeWorker;

        private bool abortRequested;

        private IContainer components;

        internal Panel headerPanel;

        internal Label vinLabel;

        internal Label titleLabel;

        internal Control20 statusPanel;

        internal Panel buttonPanel;

        internal Button startButton;

        internal Button abortButton;

        internal Label nameLabel;
    }
}
