using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ns47;
using ns60;

namespace ns45
{
    internal partial class Form40
    {
        /// <summary>
        /// The read itself, on the worker: each shown controller's memory through the interface,
        /// into busWork as one device per controller. A failed read ends the worker with an error,
        /// so nothing is saved; an abort ends it with what was read so far.
        /// </summary>
        private void backgroundWorker_0_DoWork(object sender, DoWorkEventArgs e)
        {
            List<KeyValuePair<Control21, ModuleDescriptor>> rows = new List<KeyValuePair<Control21, ModuleDescriptor>>(this.controllerRows);
            for (int index = 0; index < rows.Count; index++)
            {
                if (this.requestAbort)
                {
                    return;
                }
                Control21 row = rows[index].Key;
                ModuleDescriptor controller = rows[index].Value;
                int done = index;
                this.Invoke(new MethodInvoker(delegate
                {
                    EditorUtilities.SetRowStatus(row, Control21.ItemStatus.InProgress);
                }));
                IList<ModuleEntry> segments = this.mADL.ReadMemory(controller, delegate(int percent)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        this.statusDisplay.DisplayError(new Tuple<int, string>((done * 100 + percent) / rows.Count, "Reading " + controller.GetKind()));
                    }));
                }, () => this.requestAbort);
                if (segments == null)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        EditorUtilities.SetRowStatus(row, this.requestAbort ? Control21.ItemStatus.Skipped : Control21.ItemStatus.Failed);
                    }));
                    if (this.requestAbort)
                    {
                        return;
                    }
                    throw new InvalidOperationException("Read failed: " + controller.GetKind());
                }
                Device device = new Device(controller.GetKind(), controller.GetRole(), string.IsNullOrEmpty(this.Vin) ? controller.string_0 : this.Vin, controller.string_1, controller.string_2);
                foreach (ModuleEntry segment in segments)
                {
                    device.ilist_0.Add(segment);
                }
                this.busWork.ilist_0.Add(device);
                this.Invoke(new MethodInvoker(delegate
                {
                    EditorUtilities.SetRowStatus(row, Control21.ItemStatus.Completed);
                }));
            }
            this.Invoke(new MethodInvoker(delegate
            {
                this.statusDisplay.DisplayError(new Tuple<int, string>(100, "Read completed."));
            }));
        }
    }
}
