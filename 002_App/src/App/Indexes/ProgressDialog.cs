using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.ComponentModel;
using App.Streams;
using ns15;
using ns45;
using ns46;
using ns47;
using ns60;

namespace App.Indexes
{
    partial class ProgressDialog : Form39, IProcessor<ProcessResult, ProgressInfo>, IProgress<ProgressInfo>
    {
        protected virtual bool CanContinue()
        {
            return true;
        }

        protected virtual ushort ParseStatusCode(string text)
        {
            return 0;
        }

        /// <summary>
        /// Sets up an empty job map only, with no document, so OnShown adds no item rows.
        /// </summary>
        protected ProgressDialog()
            : base()
        {
            this.itemJobs = new Dictionary<Control21, Device>();

            bo.AppHelpers.Initialize(this);
        }

        public ProgressDialog(IConnectionSource context, IConverterHost request, DeviceList document, string caption)
            : base(context, request)
        {
            this.itemJobs = new Dictionary<Control21, Device>();
            // The document is required because OnShown builds one item row per job from it.
            if (document == null) throw new ArgumentNullException();
            
            bo.AppHelpers.Initialize(this);

            this.document = document;
            this.captionLabel.Text = caption;
            this.titleLabel.Text = bo.AppHelpers.GetString(0x56793762) + document.GetVin();
        }


        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (this.document != null)
            {
                foreach (var job in this.document.ilist_0)
                {
                    var key = new Control21();
                    this.Controls.Add(key);
                    key.BringToFront();

                    // Each added row grows the form by its height minus 1. Moving the top up by
                    // half of that keeps the form roughly centred unless it is within 100 pixels
                    // of the screen top.
                    if (this.Top > 100) this.Top = this.Top - (key.Height - 1) / 2;
                    this.Height = this.Height + (key.Height - 1);
                    // Rows are stacked just above the log with a 7 pixel gap; BringToFront keeps
                    // the newest row on top.
                    key.Top = this.log.Top - key.Height - 7;

                    key.IsWriting = true;

                    bo.AppHelpers.Bind(key, job);
                    // The key is the row control, so every row must be a distinct ItemKey
                    // instance.
                    this.itemJobs.Add(key, job);
                }
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing is blocked while Cancel is disabled or shows the running-state caption,
            // which means a write is in progress.
            if (!this.cancelButton.Enabled || this.cancelButton.Text == bo.AppHelpers.GetString(0x0E009496))
            {
                e.Cancel = true;
            }
            base.OnClosing(e);
        }

        internal void OnStartClick(object sender, EventArgs e)
        {
            this.startButton.Enabled = false;
            this.cancelButton.Enabled = false;

            // Clears the log and per-row flags so each run starts with a fresh result.
            bo.AppHelpers.Clear(this.log);

            foreach (var control in this.Controls)
                if (control is Control21)
                {
                    bo.AppHelpers.SetFlag(control as Control21, Control21.ItemStatus.None);
                }

            if (this.hyper != null) this.hyper.AddToLog(string.Concat(bo.AppHelpers.GetAppName(), bo.AppHelpers.GetString(0x63B8DE14), bo.AppHelpers.GetVersion(), bo.AppHelpers.GetString(0x38584B45)));
            var status = this.Conn;
            if (status != Form39.ExecutionResult.Good)
            {
                this.log.DisplayError(bo.AppHelpers.Describe(status, this));
                this.startButton.Enabled = true;
                this.cancelButton.Enabled = true;
            }

            
            // The definition check uses only the first row's provider. First() throws if the
            // document had no jobs.
            var code = this.CheckLicense(this.itemJobs.First().Key.Controller.GetKind());
            // An untested definition goes ahead only when CanContinue allows it. The base class
            // always allows it, and subclasses can refuse.
            if (code == Form39.LicenseResult.Error || (code == Form39.LicenseResult.Unlicensed && !this.CanContinue()))
            {
                if (code == Form39.LicenseResult.Error)
                {
                    this.log.DisplayError(bo.AppHelpers.Describe(code, this));
                }
                else
                {
                    this.log.DisplayError(bo.AppHelpers.GetString(0x319CFD19));
                }
                this.startButton.Enabled = true;
                this.cancelButton.Enabled = true;
                bo.AppHelpers.EndBusy(this);
                return;
            }

            // Only selected rows that have a provider are checked. Any single operating system
            // mismatch stops the whole run before the worker starts.
            foreach (var pair in this.itemJobs)
            {
                if (pair.Key.Actions == Enum80.Write)
                {
                    if (pair.Key.Controller != null)
                    {
                        var values = pair.Key.Controller.method_24().ReadIdentifiers(pair.Value.ilist_0);

                        if (values.ContainsKey(InfoKey.flag_5))
                        {
                            var resource = this.Resources.FindDescriptor(pair.Key.Controller.GetKind());
                            if (resource != null)
                            {
                                string id;
                                var provider = bo.AppHelpers.FindProvider(resource, out id);
                                if (provider == null)
                                {
                                    new CalibrationWriter(this.mADL, this.hyper).Download(resource, pair.Key.Controller.GetKind(), null);
                                    provider = bo.AppHelpers.FindProvider(resource, out id);
                                }
                                bool mismatch = false;
                                if (provider != null)
                                {
                                    var u2 = id;
                                    // When the id contains either marker, its last 4 characters
                                    // are dropped before comparing it with the operating system
                                    // value read from the file.
                                    if (u2.Contains(bo.AppHelpers.GetString(0x6BEE9B87))) u2 = u2.Substring(0, u2.Length - 4);
                                    if (u2.Contains(bo.AppHelpers.GetString(0x250BC614))) u2 = u2.Substring(0, u2.Length - 4);
                                    if (u2 != values[InfoKey.flag_5].ToString())
                                        mismatch = true;
                                }
                                // Resources flagged as having a secondary id must match that id as
                                // well, after the same 4-character trimming.
                                if ((resource.GetFlags() & ModuleDescriptor.ModuleFlags.MatchOperatingSystem) != 0)
                                {
                                    var u2 = resource.GetFileName();
                                    if (u2.Contains(bo.AppHelpers.GetString(0x143622E1))) u2 = u2.Substring(0, u2.Length - 4);
                                    if (u2.Contains(bo.AppHelpers.GetString(0x7D4C4277))) u2 = u2.Substring(0, u2.Length - 4);
                                    if (u2 != values[InfoKey.flag_5].ToString())
                                        mismatch = true;
                                }

                                if (mismatch)
                                {
                                    this.log.DisplayError(string.Format(bo.AppHelpers.GetString(0x1753BF86), pair.Key.Controller.GetKind(), bo.AppHelpers.GetString(0x2065D1F6)));
                                    this.startButton.Enabled = true;
                                    this.cancelButton.Enabled = true;
                                    // Every early exit enables both buttons again and ends the
                                    // busy state, so the dialog can be retried or closed.
                                    bo.AppHelpers.EndBusy(this);
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            // Setting the caption before starting the worker is what OnClosing and OnCancelClick
            // test to decide that a run is active.
            this.cancelButton.Text = bo.AppHelpers.GetString(0x1F387E1B);
            this.cancelButton.Enabled = true;
            this.worker = new BackgroundWorker();
            // The flag is reset for each run so a cancel from an earlier run does not carry over.
            cancelRequested = false;
            this.worker.DoWork += new DoWorkEventHandler(OnWorkerDoWork);
            this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnWorkerCompleted);
            this.worker.RunWorkerAsync();
        }

        internal void OnCancelClick(object sender, EventArgs e)
        {
            // Cancel only sets a flag while the running caption is shown; the worker is expected
            // to read it.
            if (this.cancelButton.Text == bo.AppHelpers.GetString(0x05F751DA)) cancelRequested = true;
        }

        public ProcessResult Process(ProgressInfo progress)
        {
            // On an abort during a run, the button is disabled through Invoke, because progress
            // may arrive on the worker thread.
            if (progress.Kind == ProgressInfo.ProgressKind.Committing && this.cancelButton.Text == bo.AppHelpers.GetString(0x07E6D8C2))
            {
                this.cancelButton.Invoke(new MethodInvoker(this.DisableCancelButton));
            }

            return this.log.Process(progress);
        }

        void IProgress<ProgressInfo>.Report(ProgressInfo value)
        {
            this.Process(value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null) this.components.Dispose();
            base.Dispose(disposing);
        }

        private void LockCancelButton()
        {
            this.cancelButton.Enabled = false;
        }

        private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread when the worker ends. It restores both buttons and the idle
            // caption, which allows closing again.
            bo.AppHelpers.EndBusy(this);

            this.startButton.Enabled = true;
            this.cancelButton.Enabled = true;
            this.cancelButton.Text = bo.AppHelpers.GetString(0x291A4A2E);
        }

        private void DisableCancelButton()
        {
            this.cancelButton.Enabled = false;
        }
    }
}
