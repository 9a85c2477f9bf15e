using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ns46;
using ns47;
using ns60;

namespace ns45
{
	/// <summary>
	/// Base of the screens that work on a vehicle through the interface: the connection, the
	/// host's log, and the controllers found on the bus.
	/// </summary>
	internal class Form39 : Form
	{
		/// <summary>
		/// Whether the interface is fit for work; Good is, the others say why not.
		/// </summary>
		internal enum ExecutionResult
		{
			Good,
			/// <summary>No interface is connected.</summary>
			const_0,
			/// <summary>The interface's firmware was brought up to date; try again.</summary>
			const_1,
			/// <summary>The interface is not one this program works with.</summary>
			const_2,
			/// <summary>The interface's licences wait for a resync.</summary>
			const_3,
			/// <summary>The interface is not registered to the user.</summary>
			const_4,
			/// <summary>The interface's licence blocks could not be read.</summary>
			const_5,
			/// <summary>The time on the interface's licence has run out.</summary>
			const_6,
			/// <summary>Bringing the interface's firmware up to date failed.</summary>
			UpdateFailed
		}

		/// <summary>
		/// What asking the bus for its controllers gave; None is success.
		/// </summary>
		internal enum TargetCheck
		{
			None,
			/// <summary>The bus could not be asked.</summary>
			const_1,
			/// <summary>No controller answered.</summary>
			const_2
		}

		/// <summary>
		/// Whether a controller may be written: Licensed; Unlicensed (no licence for its kind, but
		/// the interface has credits, one of which the write takes); Error (neither).
		/// </summary>
		internal enum LicenseResult
		{
			Licensed,
			Unlicensed,
			Error
		}

		protected readonly IConnectionSource mADL;

		protected readonly IConverterHost hyper;

		protected readonly ModuleSet selectedControllers = new ModuleSet();

		protected Form39()
		{
		}

		protected Form39(IConnectionSource connection, IConverterHost host)
		{
			this.mADL = connection;
			this.hyper = host;
		}

		/// <summary>
		/// The interface checked for work, in the state it reports.
		/// </summary>
		protected ExecutionResult Conn
		{
			get
			{
				return this.ExecuteOperation(this.mADL.imethod_5());
			}
		}

		protected virtual ExecutionResult ExecuteOperation(ImportMode mode)
		{
			return mode >= ImportMode.const_5 ? ExecutionResult.Good : ExecutionResult.const_0;
		}

		/// <summary>
		/// Asks the bus for its controllers into the set (the form's own when null) and shows them.
		/// </summary>
		protected TargetCheck CheckTarget(ModuleSet target)
		{
			ModuleSet found = target ?? this.selectedControllers;
			found.Clear();
			if (!this.mADL.FindControllers(found))
			{
				return TargetCheck.const_1;
			}
			if (found.Count == 0)
			{
				return TargetCheck.const_2;
			}
			this.RefreshControllers();
			return TargetCheck.None;
		}

		protected virtual void RefreshControllers()
		{
		}

		/// <summary>
		/// The write worker of the write screens, run on their BackgroundWorker: each row set to
		/// Write goes into the controller of its kind on the bus. A row whose controller isn't on
		/// the bus is skipped; a failed write marks the row and ends the worker with an error. Once
		/// abort answers true, the rows left are not written.
		/// </summary>
		protected void WriteRows(IDictionary<Control21, Device> rows, IProcessor<ProcessResult, ProgressInfo> progress, Func<bool> abort)
		{
			this.Invoke(new MethodInvoker(delegate
			{
				this.CheckTarget(null);
			}));
			foreach (KeyValuePair<Control21, Device> entry in new List<KeyValuePair<Control21, Device>>(rows))
			{
				Control21 row = entry.Key;
				if (row.Actions != Enum80.Write || abort())
				{
					continue;
				}
				ModuleDescriptor target = null;
				foreach (ModuleDescriptor found in this.selectedControllers)
				{
					if (found.GetKind() == entry.Value.GetItemKind())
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
				bool written = this.mADL.WriteMemory(target, entry.Value.ilist_0, progress, abort);
				this.Invoke(new MethodInvoker(delegate
				{
					EditorUtilities.SetRowStatus(row, written ? Control21.ItemStatus.Completed : Control21.ItemStatus.Failed);
				}));
				if (!written)
				{
					throw new InvalidOperationException("Write failed: " + entry.Value.GetItemKind());
				}
			}
		}

		/// <summary>
		/// The licence check in front of a write to a controller of the kind.
		/// </summary>
		protected LicenseResult CheckLicense(ItemKind kind)
		{
			if (App.Markers.FeatureGate.smethod_2(ns6.AppSession.class2822_0, kind))
			{
				return LicenseResult.Licensed;
			}
			ConnectionWrapper wrapper = this.mADL as ConnectionWrapper;
			CanProtocolInterface current = (wrapper != null ? wrapper.connection : this.mADL) as CanProtocolInterface;
			MemoryLayout layout;
			if (current != null && current.method_14(out layout) && layout.method_2() > 0)
			{
				return LicenseResult.Unlicensed;
			}
			return LicenseResult.Error;
		}
	}
}
