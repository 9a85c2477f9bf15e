/*
 * Shows a dialog that finds the vehicle's controllers, lists the recognized ones as rows, and
 * reads them on a background worker. Gather Info clears the old rows and checks the connection and
 * the target. Read checks the connection, checks the target when nothing is selected, and makes
 * sure every row has a resolved controller. It then builds a DeviceList request from
 * selectedControllers and starts a BackgroundWorker. The completion handler shows warnings based
 * on the wasAvl and wasAlpha flags, saves busWork through an exporter, and reports the saved file
 * name. The empty virtual methods are hooks for subclasses.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

using App.Annotations;
using App.Contracts;
using App.Stamps;
using ns60;
using EcuProtocol = ns15.EcuProtocol;
using ns8;
using ns26;
using ns27;
using ns46;
using ns47;

namespace ns45
{
    internal partial class Form40 : Form39
    {
        /// <summary>
        /// Shown on the VIN label and copied into the read request. When null or empty, the label
        /// falls back to EditorUtilities.GetVehicleVin over the selected controllers.
        /// ClearControllers resets it to null.
        /// </summary>
        protected string Vin;
        /// <summary>
        /// Invoked with the saved file name after a successful read, right after OnFileRead.
        /// </summary>
        public Action<string> ReadCompleted;
        /// <summary>
        /// Predicate passed to the public constructor; the protected constructor leaves it null.
        /// </summary>
        private readonly Func<IList<int>, bool> isGroupBootValid;
        /// <summary>
        /// Form height captured on first show. ClearControllers restores it, which undoes in one
        /// step the growth added by each row in RefreshControllers.
        /// </summary>
        private int originalHeight;
        /// <summary>
        /// A new worker is created for each read.
        /// </summary>
        private BackgroundWorker mWorker;
        /// <summary>
        /// Request built before the worker starts; its ilist_0 count later decides whether anything
        /// is saved.
        /// </summary>
        private DeviceList busWork;
        /// <summary>
        /// Set by OnAbortClick while the action button reads "Abort"; cleared before each read
        /// starts.
        /// </summary>
        private bool requestAbort;
        /// <summary>
        /// Cleared before each read; if set by completion, an ignition-cycle notice is shown.
        /// </summary>
        private bool wasAvl;
        /// <summary>
        /// Cleared before each read; if set by completion, the stock-file warning is shown.
        /// </summary>
        private bool wasAlpha;
        private IContainer components;
        internal Panel buttonPanel;
        internal Button gatherButton;
        internal Button readButton;
        internal Button actionButton;
        internal Panel controllerPanel;
        internal Label VinLabel;
        internal Label CaptionLabel;
        internal Control20 statusDisplay;

        protected virtual void ResetState()
        {
        }
        /// <summary>
        /// Called only when FindKnownController returns null, with controller passed in as null so
        /// an override can supply one. OnReadClick refuses to start while any row's Controller is
        /// null.
        /// </summary>
        protected virtual void ApplyControllerData(ref EcuProtocol controller, ModuleDescriptor descriptor)
        {
        }
        protected virtual ushort ParseAddress(string vin)
        {
            return 0;
        }
        /// <summary>
        /// The default null is passed as the suggested path to SaveFile. Only a non-empty file name
        /// returned through its out parameter triggers OnFileRead and ReadCompleted.
        /// </summary>
        protected virtual string GetOutputPath()
        {
            return null;
        }
        protected virtual void OnFileRead(string fileName)
        {
        }

        /// <summary>
        /// Maps each displayed row to the descriptor it was built from. Filled in
        /// RefreshControllers, cleared in ClearControllers, and scanned by OnReadClick for
        /// unresolved rows.
        /// </summary>
        private readonly Dictionary<Control21, ModuleDescriptor> controllerRows = new Dictionary<Control21, ModuleDescriptor>();

        protected Form40()
        {
            EditorUtilities.InitializeControllerReader(this);
        }
        /// <summary>
        /// adl must not be null. hyper may be null, since every log call checks it first.
        /// </summary>
        public Form40(IConnectionSource adl, IConverterHost hyper, Func<IList<int>, bool> isGroupBootValid): base(adl, hyper)
        {
            if (adl == null)
            {
                throw new ArgumentNullException();
            }

            EditorUtilities.InitializeControllerReader(this);
            this.isGroupBootValid = isGroupBootValid;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Captured after the base OnShown so the recorded height is the height the form is
            // first shown at.
            originalHeight = Height;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing is cancelled while the action button is disabled (gather or read setup
            // running) or reads "Abort" (read in progress), so the form cannot close under the
            // worker.
            if (!actionButton.Enabled || actionButton.Text == "Abort")
            {
                e.Cancel = true;
            }

            base.OnClosing(e);
        }

        private void ClearControllers()
        {
            this.Size = new System.Drawing.Size(this.Width, this.originalHeight);
            this.Vin = null;
            this.VinLabel.Text = "VIN: ";
            // Walks backward because RemoveAt shifts later indices; a forward loop would skip the
            // control after each removed one.
            for (int index = this.Controls.Count - 1; index >= 0; index--)
            {
                if (this.Controls[index] is Control21)
                {
                    this.Controls.RemoveAt(index);
                }
            }
            if (this.Owner != null)
            {
                // Centers vertically on the owner, but never above the owner's top. Example: owner
                // at Y 100 with height 600 and form height 200 gives max(100, 100 + 200) = 300.
                this.Top = Math.Max(this.Owner.Top, this.Owner.Location.Y + (this.Owner.Height - this.Height) / 2);
            }
            this.Refresh();
            // Selection and row map are emptied after the UI so the next gather starts fresh;
            // ResetState runs last so subclasses can drop their own state.
            this.selectedControllers.Clear();
            this.controllerRows.Clear();
            this.ResetState();
        }
        protected override void RefreshControllers()
        {
            this.VinLabel.Text = "VIN: " + (!string.IsNullOrEmpty(this.Vin) ? this.Vin : EditorUtilities.GetVehicleVin(this.selectedControllers));
            // Puts the engine controller first in the list so it gets the top row.
            EditorUtilities.MoveEngineControllerFirst(this.selectedControllers);
            // The first row sits just below controllerPanel. Each later row goes one pixel higher
            // than the previous row's bottom, so the borders overlap.
            Control previous = this.controllerPanel;
            foreach (ModuleDescriptor current in this.selectedControllers)
            {
                // Skips a descriptor when a related one of another kind is also selected:
                // EcuRequest 209 with SecurityAccess, EcuCommunication 16 with GMLAN,
                // EcuCommunication 24 with GMDS2, or Enhanced 2024 with GMLAN. In each case only
                // the other descriptor can get a row.
                if ((current.protocol.GetKind() == ModuleKind.EcuRequest && current.triggerMethod.ecuRequest == 209 && this.selectedControllers.FindByKind(ModuleKind.SecurityAccess, 0) != null) || (current.protocol.GetKind() == ModuleKind.EcuCommunication && current.triggerMethod.ecuRequest == 16 && this.selectedControllers.FindByKind(ModuleKind.GMLAN, 0) != null) || (current.protocol.GetKind() == ModuleKind.EcuCommunication && current.triggerMethod.ecuRequest == 24 && this.selectedControllers.FindByKind(ModuleKind.GMDS2, 0) != null) || (current.protocol.GetKind() == ModuleKind.Enhanced && current.triggerMethod.ecuRequest == 2024 && this.selectedControllers.FindByKind(ModuleKind.GMLAN, 0) != null))
                {
                    continue;
                }
                bool known = false;
                // A descriptor is known if a known controller has the same kind and either the
                // same ecuRequest or an equal trigger method. Two kind pairings also count as
                // matches: SecurityAccess with EcuRequest 209, and GMLAN with GMLAN 16. Unknown
                // descriptors get no row but stay in selectedControllers, so they are still part
                // of the read request.
                foreach (EcuProtocol candidate in Class1454.GetKnownControllers())
                {
                    if (candidate.GetProtocol().GetKind() == current.protocol.GetKind() && (candidate.GetTriggerMethod().ecuRequest == current.triggerMethod.ecuRequest || current.triggerMethod.Equals(candidate.GetTriggerMethod())))
                    {
                        known = true;
                        break;
                    }
                    if (candidate.GetProtocol().GetKind() == ModuleKind.SecurityAccess && current.protocol.GetKind() == ModuleKind.EcuRequest && current.triggerMethod.ecuRequest == 209)
                    {
                        known = true;
                        break;
                    }
                    if (candidate.GetProtocol().GetKind() == ModuleKind.GMLAN && current.protocol.GetKind() == ModuleKind.GMLAN && current.triggerMethod.ecuRequest == 16)
                    {
                        known = true;
                        break;
                    }
                }
                if (!known)
                {
                    continue;
                }
                EcuProtocol controller = EditorUtilities.FindKnownController(current);
                if (controller == null)
                {
                    this.ApplyControllerData(ref controller, current);
                }
                Control21 control = new Control21();
                this.Controls.Add(control);
                control.BringToFront();
                // The form grows by each row's height; ClearControllers shrinks it back to
                // originalHeight.
                this.Height += control.Height;
                control.Top = previous.Bottom - 1;
                EditorUtilities.BindFoundControllerRow(current, controller, control);
                previous = control;
                if (this.Owner != null)
                {
                    this.Top = Math.Max(this.Owner.Top, this.Owner.Location.Y + (this.Owner.Height - base.Height) / 2);
                }
                // Each key is a freshly created row, so Add never meets a duplicate key.
                this.controllerRows.Add(control, current);
            }
            // The base refresh runs only after all rows are built.
            base.RefreshControllers();
        }

        internal void OnGatherInfoClick(object sender, EventArgs e)
        {
            // All three buttons are disabled during the gather; the finally block re-enables them
            // even if a step throws.
            this.gatherButton.Enabled = false;
            this.readButton.Enabled = false;
            this.actionButton.Enabled = false;
            try
            {
                // Clears the old rows first, so they disappear even when the connection check then
                // fails.
                this.ClearControllers();
                EditorUtilities.ClearStatus(this.statusDisplay);
                if (this.hyper != null)
                {
                    this.hyper.AddToLog(EditorUtilities.GetApplicationName() + " " + EditorUtilities.GetVersion() + ": Controller Reader Gather Info");
                }
                Form39.ExecutionResult connState = base.Conn;
                if (connState != Form39.ExecutionResult.Good)
                {
                    this.statusDisplay.DisplayError(EditorUtilities.smethod_2223(connState, this));
                }
                else
                {
                    // A result of None means the target passed; any other value is described in
                    // the status display. The read button gets focus either way.
                    Form39.TargetCheck targetCheck = base.CheckTarget(null);
                    if (targetCheck != Form39.TargetCheck.None)
                    {
                        this.statusDisplay.DisplayError(EditorUtilities.DescribeTargetCheck(this, targetCheck));
                    }
                    EditorUtilities.FocusReadButton(this);
                }
            }
            finally
            {
                this.gatherButton.Enabled = true;
                this.readButton.Enabled = true;
                this.actionButton.Enabled = true;
            }
        }
        internal void OnReadClick(object sender, EventArgs e)
        {
            // There is no finally here, so each early return below re-enables the three buttons
            // itself. On success only the action button stays usable, as "Abort", until the
            // completion handler runs.
            this.gatherButton.Enabled = false;
            this.readButton.Enabled = false;
            this.actionButton.Enabled = false;
            EditorUtilities.ClearStatus(this.statusDisplay);
            // Resets every row's status before a new read.
            foreach (object control in this.Controls)
            {
                if (control is Control21)
                {
                    EditorUtilities.SetRowStatus(control as Control21, Control21.ItemStatus.None);
                }
            }
            if (this.hyper != null)
            {
                this.hyper.AddToLog(EditorUtilities.GetApplicationName() + " " + EditorUtilities.GetVersion() + ": Controller Reader Read");
            }
            Form39.ExecutionResult connState = base.Conn;
            if (connState != Form39.ExecutionResult.Good)
            {
                this.statusDisplay.DisplayError(EditorUtilities.smethod_2223(connState, this));
                this.gatherButton.Enabled = true;
                this.readButton.Enabled = true;
                this.actionButton.Enabled = true;
                return;
            }
            // With nothing selected, the target is checked first; either way every shown row must
            // have a resolved controller before the read may start.
            if (this.selectedControllers.Count == 0)
            {
                Form39.TargetCheck targetCheck = base.CheckTarget(null);
                if (targetCheck != Form39.TargetCheck.None)
                {
                    this.statusDisplay.DisplayError(EditorUtilities.DescribeTargetCheck(this, targetCheck));
                    this.gatherButton.Enabled = true;
                    this.readButton.Enabled = true;
                    this.actionButton.Enabled = true;
                    EditorUtilities.FocusReadButton(this);
                    return;
                }
            }
            foreach (KeyValuePair<Control21, ModuleDescriptor> current in this.controllerRows)
            {
                if (current.Key.Controller == null)
                {
                    this.statusDisplay.DisplayError("Unknown controllers detected. Specify or read again.");
                    this.gatherButton.Enabled = true;
                    this.readButton.Enabled = true;
                    this.actionButton.Enabled = true;
                    EditorUtilities.FocusReadButton(this);
                    return;
                }
            }
            // From here until completion, OnClosing blocks closing and OnAbortClick can set
            // requestAbort.
            this.actionButton.Text = "Abort";
            this.actionButton.Enabled = true;
            this.mWorker = new BackgroundWorker();
            this.busWork = new DeviceList(EditorUtilities.GetApplicationName() + " " + EditorUtilities.GetVersion());
            this.busWork.settings[SettingKey.Checksum] = this.mADL.AllowsChecksum();
            foreach (ModuleDescriptor current2 in this.selectedControllers)
            {
                // Kinds are OR'd into one mask. For example, kinds whose values are 1 and 4 give
                // 5, and repeated kinds add nothing.
                this.busWork.readInfo.ushort_0 |= (ushort)current2.protocol.GetKind();
            }
            foreach (ModuleDescriptor current3 in this.selectedControllers)
            {
                // Adds one ecuRequest per selected descriptor, in selection order, keeping
                // duplicates.
                this.busWork.readInfo.ilist_0.Add((uint)current3.triggerMethod.ecuRequest);
            }
            // The primary descriptor's kind and request are set only when GetPrimary finds one.
            ModuleDescriptor primary = this.selectedControllers.GetPrimary();
            if (primary != null)
            {
                this.busWork.readInfo.SetPrimaryKind(primary.GetKind());
                this.busWork.readInfo.SetPrimaryRequest(primary.triggerMethod.ecuRequest);
            }
            this.busWork.readInfo.vin = this.Vin;
            // Resets the flags so results from an earlier read cannot carry over into this one.
            this.requestAbort = false;
            this.wasAvl = false;
            this.wasAlpha = false;
            // Handlers are attached to the new worker, so each read subscribes exactly once.
            this.mWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_0_DoWork);
            this.mWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_0_RunWorkerCompleted);
            this.mWorker.RunWorkerAsync();
        }

        internal void OnAbortClick(object sender, EventArgs e)
        {
            // Only sets the flag while a read is running; with the "Close" text this handler does
            // nothing.
            if (this.actionButton.Text == "Abort")
            {
                this.requestAbort = true;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, here the UI thread, so
        /// controls can be touched directly.
        /// </summary>
        private void backgroundWorker_0_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            EditorUtilities.FocusReadButton(this);
            this.gatherButton.Enabled = true;
            this.readButton.Enabled = true;
            this.actionButton.Enabled = true;
            // Switching to "Close" stops OnAbortClick from requesting an abort and lets OnClosing
            // allow closing.
            this.actionButton.Text = "Close";
            // Nothing is saved or reported if the worker threw or produced no items.
            if (e.Error == null && this.busWork.ilist_0.Count > 0)
            {
                if (this.wasAvl)
                {
                    this.statusDisplay.DisplayError(new Tuple<int, string>(100, "Read completed. Ignition cycle required."));
                }
                if (this.wasAlpha)
                {
                    MessageBox.Show("The data you just read isn't from your vehicle. Your vehicle isn't readable. The data is a supplied stock file. If you use this data to write your vehicle you will lose any existing changes your vehicle may already have.", "Read Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Only the first item's kind decides whether the calibration notice is added.
                    if (this.busWork.ilist_0[0].GetItemKind() == ItemKind.ThrottleController)
                    {
                        MessageBox.Show("Please also note that after you write to your vehicle  you will need to perform an electronic throttle calibraiton using ELDEVO Scanner.", "Read Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                string text = GetOutputPath();
                string text2;
                Class1047.SaveFile<DeviceList>(new ModuleExporter(), this.busWork, text, out text2, false);
                if (!string.IsNullOrEmpty(text2))
                {
                    this.OnFileRead(text2);
                    if (this.ReadCompleted != null)
                    {
                        this.ReadCompleted(text2);
                    }
                }
            }
        }
    }
}
