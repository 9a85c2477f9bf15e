/*
 * Runs the operation for the chosen ImportMode against the current connection mADL and maps the
 * outcome to a Form39.ExecutionResult. An EcuConnection may get a firmware update, an archive of
 * its attachments and checks on its controller entry and memory blocks. A CanProtocolInterface may
 * get an update, an archive with layout values and a saved revision. Updates run on a
 * BackgroundWorker while a modal progress form blocks; the worker's completion handler records any
 * error. SaveState logs the selected controllers into the vehicle settings, and ParseAddress maps
 * a controller serial to its kind code.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

using App.Annotations;
using App.Contracts;
using App.Markers;
using ns60;
using ns15;
using ns19;
using ns2;
using ns26;
using ns27;
using ns29;
using ns35;
using ns46;
using ns45;
using ns50;
using ns52;

namespace ns61
{
	internal sealed class Form43 : ControllerWriterForm
	{
		/// <summary>
		/// The connection, converter, device list and caption go to the base form. The other three
		/// arguments are required, and a null one throws ArgumentNullException before the title is
		/// set.
		/// </summary>
		public Form43(IConnectionSource connection, IConverterHost converter, DeviceList devices, string caption, ControllerList controllers, ArchiveWriter archiveWriter, Func<VehicleRecord, IList<ReportItem>, bool> reportCheck) : base(connection, converter, devices, caption)
		{
			bool flag = controllers == null || archiveWriter == null || reportCheck == null;
			if (flag)
			{
				throw new ArgumentNullException();
			}
			EditorUtilities.SetInterfaceWriterTitle(this);
			this.controllers = controllers;
			this.archiveWriter = archiveWriter;
			this.reportCheck = reportCheck;
		}

		protected override Form39.ExecutionResult ExecuteOperation(ImportMode mode)
		{
			// Shared with the background workers so they act on the connection chosen here.
			ActionContext context = new ActionContext();
			context.ExportSource = (this.mADL as EcuConnection);
			context.ImportSource = (this.mADL as CanProtocolInterface);
			// A ConnectionWrapper is unwrapped only when mADL itself is neither type. If the
			// connection is both types, the export branch wins because ExportSource is tested
			// first.
			bool flag = context.ExportSource == null && context.ImportSource == null && this.mADL is ConnectionWrapper;
			if (flag)
			{
				context.ExportSource = ((ConnectionWrapper)this.mADL).connection as EcuConnection;
				context.ImportSource = ((ConnectionWrapper)this.mADL).connection as CanProtocolInterface;
			}
			bool flag2 = context.ExportSource != null;
			if (flag2)
			{
				// Relies on ImportMode's numeric order. const_4 and const_3 always update, and
				// modes from const_5 upward update when IsFirmwareOutdated or method_7 reports
				// true.
				bool flag3 = mode == ImportMode.const_4 || mode == ImportMode.const_3 || (mode >= ImportMode.const_5 && EditorUtilities.IsFirmwareOutdated(context.ExportSource)) || (mode >= ImportMode.const_5 && context.ExportSource.method_7());
				if (flag3)
				{
					ExportWorker exportWorker = new ExportWorker();
					exportWorker.context = context;
					exportWorker.progressForm = new ns29.ProgressForm();
					EditorUtilities.SetProgressDone(exportWorker.progressForm, false);
					BackgroundWorker backgroundWorker = new BackgroundWorker();
					backgroundWorker.DoWork += exportWorker.RunExport;
					backgroundWorker.RunWorkerCompleted += exportWorker.FinishExport;
					// The update runs on a pool thread while ShowDialog blocks here. error is read
					// only after the dialog returns, and any exception from the update yields
					// UpdateFailed.
					backgroundWorker.RunWorkerAsync();
					exportWorker.progressForm.ShowDialog();
					return exportWorker.error == null ? Form39.ExecutionResult.const_1 : Form39.ExecutionResult.UpdateFailed;
				}
				// Modes below const_5 that need no update go straight to the base form.
				if (mode < ImportMode.const_5)
				{
					return base.ExecuteOperation(mode);
				}
				// The attachments land in the field. When method_14 succeeds, an archive of them
				// is added under the interface records folder and saved before the controller
				// lookup, so the archive is kept even when the lookup fails.
				bool flag4 = context.ExportSource.method_14(out this.attachments);
				if (flag4)
				{
					EditorUtilities.smethod_2155(this.archiveWriter, new ArchiveInfo(context.ExportSource.imethod_7(), this.attachments, EditorUtilities.InterfaceRecordsFolder(this.archiveWriter.dataFolder)));
					EditorUtilities.SaveArchive(this.archiveWriter);
				}
				bool flag5 = !this.controllers.method_2(context.ExportSource.imethod_7());
				if (flag5)
				{
					return Form39.ExecutionResult.const_4;
				}
				EditorUtilities.smethod_947(context.ExportSource, EditorUtilities.smethod_1080(this.controllers.method_1(context.ExportSource.imethod_7())));
				ControllerEntry entry = this.controllers.method_1(context.ExportSource.imethod_7());
				// Asks method_15 for the blocks of three categories using the controller's
				// settings. A failed read, or any block whose int_1 is below its int_0 (say 8
				// against 10), yields const_5.
				Collection<byte> collection = new Collection<byte>();
				collection.Add(Category.class2567_1.byte_0);
				collection.Add(Category.class2567_2.byte_0);
				collection.Add(Category.class2567_3.byte_0);
				BlockTable blocks;
				bool flag6 = !context.ExportSource.method_15(out blocks, collection, EditorUtilities.smethod_1080(entry));
				if (flag6)
				{
					return Form39.ExecutionResult.const_5;
				}
				bool flag7 = blocks[Category.class2567_1.byte_0].int_1 < blocks[Category.class2567_1.byte_0].int_0;
				if (flag7)
				{
					return Form39.ExecutionResult.const_5;
				}
				bool flag8 = blocks[Category.class2567_2.byte_0].int_1 < blocks[Category.class2567_2.byte_0].int_0;
				if (flag8)
				{
					return Form39.ExecutionResult.const_5;
				}
				bool flag9 = blocks[Category.class2567_3.byte_0].int_1 < blocks[Category.class2567_3.byte_0].int_0;
				if (flag9)
				{
					return Form39.ExecutionResult.const_5;
				}
				TimeSpan timeSpan;
				// A successful vmethod_5 with a zero span yields const_6; otherwise the export
				// path ends in base.ExecuteOperation.
				bool flag10 = context.ExportSource.vmethod_5(out timeSpan) && timeSpan.Ticks == 0L;
				if (flag10)
				{
					return Form39.ExecutionResult.const_6;
				}
			}
			else
			{
				bool flag11 = context.ImportSource != null;
				if (flag11)
				{
					// Unlike the export path, const_4 alone does not trigger an update here.
					bool flag12 = mode == ImportMode.const_3 || (mode >= ImportMode.const_5 && EditorUtilities.NeedsFirmwareUpdate(context.ImportSource));
					if (flag12)
					{
						ImportWorker importWorker = new ImportWorker();
						importWorker.context = context;
						importWorker.progressForm = new ns29.ProgressForm();
						EditorUtilities.SetProgressDone(false, importWorker.progressForm);
						BackgroundWorker backgroundWorker2 = new BackgroundWorker();
						backgroundWorker2.DoWork += importWorker.RunImport;
						backgroundWorker2.RunWorkerCompleted += importWorker.FinishImport;
						backgroundWorker2.RunWorkerAsync();
						importWorker.progressForm.ShowDialog();
						return importWorker.error == null ? Form39.ExecutionResult.const_1 : Form39.ExecutionResult.UpdateFailed;
					}
					MemoryLayout layout;
					// The return value is ignored; layout is checked for null before its three
					// values are copied into the archive.
					context.ImportSource.method_14(out layout);
					bool flag13 = context.ImportSource.method_15(out this.attachments);
					if (flag13)
					{
						ArchiveInfo archiveInfo = new ArchiveInfo(context.ImportSource.imethod_7(), this.attachments, EditorUtilities.InterfaceRecordsFolder(this.archiveWriter.dataFolder));
						bool flag14 = layout != null;
						if (flag14)
						{
							archiveInfo.uint_0 = layout.method_0();
							archiveInfo.uint_1 = layout.method_2();
							archiveInfo.uint_2 = layout.method_4();
						}
						EditorUtilities.smethod_2155(this.archiveWriter, archiveInfo);
						EditorUtilities.SaveArchive(this.archiveWriter);
					}
					// Runs whether or not an archive was saved.
					EditorUtilities.KeepInterfaceOpen(context.ImportSource);
					uint num;
					bool flag15 = EditorUtilities.TryGetInterfaceRevision(out num, context.ImportSource);
					if (flag15)
					{
						// uint.Parse throws if imethod_7 is not a decimal number within uint
						// range. The revision is narrowed to 16 bits, so 0x10005 is saved as 5.
						EditorUtilities.SaveInterfaceRevision((ushort)num, uint.Parse(context.ImportSource.imethod_7()));
					}
					TimeSpan timeout;
					bool flag16 = context.ImportSource.vmethod_3(out timeout) && timeout.Ticks == 0L;
					if (flag16)
					{
						return Form39.ExecutionResult.const_6;
					}
					// Any nonzero enum25_0 yields const_3; zero falls through to
					// base.ExecuteOperation.
					bool flag17 = context.ImportSource.class1215_0.enum25_0 != 0;
					if (flag17)
					{
						return Form39.ExecutionResult.const_3;
					}
				}
				else
				{
					// With neither connection type, the base operation is not run: imethod_4
					// returning true selects const_2, otherwise the result is const_0.
					bool flag18 = this.mADL.imethod_4();
					if (flag18)
					{
						return Form39.ExecutionResult.const_2;
					}
					return Form39.ExecutionResult.const_0;
				}
			}
			return base.ExecuteOperation(mode);
		}

		protected override void SaveState()
		{
			// Logs the selected controllers through a SessionLauncher. It then stores them as a
			// new ModelOption, added by ModelListBuilder.WithVehicle to the vehicles read from the
			// settings, before the base form saves its own state.
			SessionLauncher session = new SessionLauncher(this.mADL, this.hyper);
			session.LogControllers(this.selectedControllers, null);
			ModelOption next = new ModelOption(this.selectedControllers);
			EditorUtilities.GetVehicleSettings().SetVehicles(ModelListBuilder.WithVehicle(EditorUtilities.GetReadVehicles(EditorUtilities.GetVehicleSettings()), next));
			base.SaveState();
		}

		/// <summary>
		/// The first controller whose serial equals name under ordinal, case-sensitive string
		/// equality supplies its kind code; with no match, the base form decides.
		/// </summary>
		protected override ushort ParseAddress(string name)
		{
			foreach (ControllerEntry entry in this.controllers)
			{
				bool flag = EditorUtilities.GetControllerSerial(entry) == name;
				if (flag)
				{
					return EditorUtilities.ToUInt16(EditorUtilities.GetControllerKindCode(entry));
				}
			}
			return base.ParseAddress(name);
		}

		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private readonly ControllerList controllers;

		private readonly ArchiveWriter archiveWriter;

		private readonly Func<VehicleRecord, IList<ReportItem>, bool> reportCheck;

		/// <summary>
		/// Filled through the method_14 or method_15 out parameter on each ExecuteOperation run and
		/// passed into the archive.
		/// </summary>
		private IAttachment[] attachments;

		private IContainer components;

		private sealed class ActionContext
		{
			public ActionContext()
			{
			}

			public EcuConnection ExportSource;

			public CanProtocolInterface ImportSource;
		}

		/// <summary>
		/// RunExport runs on the worker thread and reports through progressForm as an
		/// IProgress&lt;Tuple&lt;int, string&gt;&gt;. FinishExport stores the outcome and marks the
		/// progress form done.
		/// </summary>
		private sealed class ExportWorker
		{
			public ExportWorker()
			{
			}

			internal void RunExport(object sender, DoWorkEventArgs e)
			{
				EcuConnection device = this.context.ExportSource;
				IProgress<Tuple<int, string>> progress = this.progressForm;
				EditorUtilities.UpdateFirmware(progress, device);
			}

			internal void FinishExport(object sender, RunWorkerCompletedEventArgs e)
			{
				// e.Error is null when RunExport returned without throwing.
				this.error = e.Error;
				EditorUtilities.SetProgressDone(this.progressForm, true);
			}

			public ns29.ProgressForm progressForm;

			/// <summary>What the job threw, if it failed.</summary>
			public Exception error;

			public ActionContext context;
		}

		/// <summary>
		/// Mirrors ExportWorker for a CanProtocolInterface, using the SetProgressDone overload that
		/// takes the flag first.
		/// </summary>
		private sealed class ImportWorker
		{
			public ImportWorker()
			{
			}

			internal void RunImport(object sender, DoWorkEventArgs e)
			{
				CanProtocolInterface data = this.context.ImportSource;
				IProgress<Tuple<int, string>> progress = this.progressForm;
				EditorUtilities.UpdateFirmware(progress, data);
			}

			internal void FinishImport(object sender, RunWorkerCompletedEventArgs e)
			{
				this.error = e.Error;
				EditorUtilities.SetProgressDone(true, this.progressForm);
			}

			public ns29.ProgressForm progressForm;

			public ActionContext context;

			/// <summary>What the job threw, if it failed.</summary>
			public Exception error;
		}
	}
}
