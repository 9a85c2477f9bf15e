using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ns47;
using ns60;

namespace ns35
{
	internal partial class ControllerWriterForm
	{
		/// <summary>The calibration catalogue the write checks OS identifiers against.</summary>
		protected readonly ModuleCatalog moduleCatalog = new ModuleCatalog();

		/// <summary>
		/// Keeps what the write found out (the session and the vehicles met); subclasses add theirs.
		/// </summary>
		protected virtual void SaveState()
		{
		}

		/// <summary>
		/// The write itself, on the worker: each row set to Write goes into the controller of its
		/// kind on the bus. A row whose controller isn't on the bus is skipped; a failed write
		/// marks the row and ends the worker with an error.
		/// </summary>
		private void backgroundWorker_0_DoWork(object sender, DoWorkEventArgs e)
		{
			this.Invoke(new MethodInvoker(delegate
			{
				this.CheckTarget(null);
			}));
			foreach (KeyValuePair<Control21, Device> entry in new List<KeyValuePair<Control21, Device>>(this.rows))
			{
				Control21 row = entry.Key;
				if (row.Actions != Enum80.Write || this.abortRequested)
				{
					continue;
				}
				ModuleDescriptor target = null;
				foreach (ModuleDescriptor found in this.selectedControllers)
				{
					if (found.GetKind() == entry.Value.method_0())
					{
						target = found;
						break;
					}
				}
				if (target == null)
				{
					this.Invoke(new MethodInvoker(delegate
					{
						EditorUtilities.SetRowStatus(row, Control21.ItemStatus.Skipped);
					}));
					continue;
				}
				this.Invoke(new MethodInvoker(delegate
				{
					EditorUtilities.SetRowStatus(row, Control21.ItemStatus.InProgress);
				}));
				bool written = this.mADL.WriteMemory(target, entry.Value.ilist_0, this, () => this.abortRequested);
				this.Invoke(new MethodInvoker(delegate
				{
					EditorUtilities.SetRowStatus(row, written ? Control21.ItemStatus.Completed : Control21.ItemStatus.Failed);
				}));
				if (!written)
				{
					throw new InvalidOperationException("Write failed: " + entry.Value.method_0());
				}
			}
			this.Invoke(new MethodInvoker(this.SaveState));
		}
	}
}
