/*
 * Shows a list of log events in a grid whose rows are filled on demand: the row count comes from
 * the event list, and OnCellValueNeeded looks up each cell from the event at that row. While
 * Follow is checked, each refresh-timer tick grows or resets the rows, keeps the view at the
 * bottom if the user was already there, and adds columns named by the extra fields of events on
 * screen. knownEventCount and lastEvent record what the grid last showed and are shared by the
 * clear button and the tick. Text exports write on a thread-pool worker while a modal progress
 * form holds the UI thread until the worker sets its DialogResult.
 */
namespace ns20
{
	using App.Archives;
	using App.Flags;
	using App.Tags;
	using ns60;
	using ns36;
	using ns45;
	using ns50;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Reflection;
	using System.Threading;
	using System.Windows.Forms;

	internal sealed partial class LogViewer : UserControl
	{
		/// <summary>
		/// Event count the grid showed at the last refresh. It is -1 after a clear or a shrinking
		/// list, which makes the next tick rebuild the rows without jumping to the end.
		/// </summary>
		internal int knownEventCount;

		/// <summary>
		/// Last event seen at the previous tick. It is compared with == against the list's current
		/// last event to catch a change that leaves the count the same.
		/// </summary>
		internal LogEvent lastEvent;

		internal IContainer components;

		internal DataGridView logGrid;

		internal System.Windows.Forms.Timer refreshTimer;

		internal ToolStrip toolbar;

		internal ToolStripButton saveButton;

		internal ToolStripSeparator firstSeparator;

		internal ToolStripButton exportTextButton;

		internal ToolStripSeparator secondSeparator;

		internal ToolStripButton followButton;

		internal ToolStripSeparator thirdSeparator;

		internal ToolStripButton clearButton;

		internal ToolStripDropDownButton busFilterMenu;

		internal ToolStripMenuItem canFilterItem;

		internal ToolStripMenuItem vpwFilterItem;

		internal ToolStripButton exportMessagesButton;

		internal ToolStripButton exportFilteredButton;

		internal DataGridViewTextBoxColumn idColumn;

		internal DataGridViewTextBoxColumn timestampColumn;

		internal DataGridViewTextBoxColumn levelColumn;

		internal DataGridViewTextBoxColumn messageColumn;

		public LogViewer()
		{
			EditorUtilities.InitializeLogViewer(this);
			// Both bus filter items share one handler, which unhides every row so the new filter
			// is applied as the rows repaint.
			this.canFilterItem.CheckedChanged += new EventHandler(this.OnBusFilterChanged);
			this.vpwFilterItem.CheckedChanged += new EventHandler(this.OnBusFilterChanged);
			this.logGrid.Font = new Font("Lucida Console", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.logGrid.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			// DoubleBuffered is not public on DataGridView, so it is set through reflection to cut
			// flicker when rows repaint on each tick.
			typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this.logGrid, true, null);
		}

		/// <summary>
		/// Saves the whole event list as one archive in a new .dat file. Cancelling the dialog
		/// writes nothing.
		/// </summary>
		internal void OnSaveDatClick(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "(*.dat)|*.dat";
			saveFileDialog.DefaultExt = "dat";
			if (saveFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			LogFile logFile = new LogFile(saveFileDialog.FileName);
			TimestampedList archive = new TimestampedList(this.eventList);
			EditorUtilities.AddArchive(logFile, archive);
			logFile.Save();
		}

		/// <summary>
		/// The chained state objects carry the dialog, the owning viewer and the progress form to
		/// the worker. The worker reads the file name from the dialog and the events from the
		/// owner.
		/// </summary>
		internal void OnExportTextClick(object sender, EventArgs e)
		{
			LogViewer.SaveFileState saveState = new LogViewer.SaveFileState();
			saveState.owner = this;
			saveState.saveFileDialog = new SaveFileDialog();
			saveState.saveFileDialog.Filter = "(*.txt)|*.txt";
			saveState.saveFileDialog.DefaultExt = "txt";
			if (saveState.saveFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			using (ProgressForm form = new ProgressForm())
			{
				LogViewer.ExportDialogState dialogState = new LogViewer.ExportDialogState();
				dialogState.saveState = saveState;
				dialogState.progressForm = form;
				LogViewer.ExportWriter exportWriter = new LogViewer.ExportWriter();
				exportWriter.exportState = dialogState;
				exportWriter.writer = File.CreateText(exportWriter.exportState.saveState.saveFileDialog.FileName);
				// The writer is disposed only after ShowDialog returns, so the worker must finish
				// all writing before it sets the progress form's DialogResult.
				using (exportWriter.writer)
				{
					// The work is queued before ShowDialog because ShowDialog blocks this thread
					// until the progress form closes.
					ThreadPool.QueueUserWorkItem(new WaitCallback(exportWriter.WriteEvents));
					exportWriter.exportState.progressForm.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Follows the same flow as the text export, but each line is the event's own ToString
		/// output.
		/// </summary>
		internal void OnExportMessagesClick(object sender, EventArgs e)
		{
			LogViewer.MessageSaveFileState saveState = new LogViewer.MessageSaveFileState();
			saveState.owner = this;
			saveState.messageSaveFileDialog = new SaveFileDialog();
			saveState.messageSaveFileDialog.Filter = "(*.txt)|*.txt";
			saveState.messageSaveFileDialog.DefaultExt = "txt";
			if (saveState.messageSaveFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			using (ProgressForm form = new ProgressForm())
			{
				LogViewer.MessageExportState exportState = new LogViewer.MessageExportState();
				exportState.messageSaveState = saveState;
				exportState.progressForm = form;
				LogViewer.MessageExportWriter exportWriter = new LogViewer.MessageExportWriter();
				exportWriter.messageExportState = exportState;
				exportWriter.messageWriter = File.CreateText(exportWriter.messageExportState.messageSaveState.messageSaveFileDialog.FileName);
				using (exportWriter.messageWriter)
				{
					ThreadPool.QueueUserWorkItem(new WaitCallback(exportWriter.WriteEventMessages));
					exportWriter.messageExportState.progressForm.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Does nothing before a list has been assigned. Otherwise it empties the list and sets
		/// knownEventCount to -1, so the next tick sees a count change and rebuilds the rows
		/// without auto-scrolling.
		/// </summary>
		internal void OnClearClick(object sender, EventArgs e)
		{
			if (this.eventList == null)
			{
				return;
			}
			this.eventList.Clear();
			this.knownEventCount = -1;
			this.lastEvent = null;
			this.logGrid.RowCount = 0;
		}

		/// <summary>
		/// Runs only while Follow is checked. It returns at once when the count matches the last
		/// tick and the last event is unchanged; a null lastEvent skips the second check.
		/// </summary>
		internal void OnRefreshTimerTick(object sender, EventArgs e)
		{
			if (!this.followButton.Checked)
			{
				return;
			}
			if (this.eventList.Count == this.knownEventCount && (this.lastEvent == null || EditorUtilities.GetLastEvent(this.eventList) == this.lastEvent))
			{
				return;
			}
			// The timer is stopped for the update and started again at the end, so the next
			// interval is counted from when this update finished.
			this.refreshTimer.Stop();
			// A list shorter than at the last tick was cleared or replaced, so the grid is emptied
			// and treated as new.
			if (this.eventList.Count < this.knownEventCount)
			{
				this.knownEventCount = -1;
				this.lastEvent = null;
				this.logGrid.RowCount = 0;
			}
			// True when the count is the same but the tail event differs. RowCount then does not
			// change, so the grid is invalidated below to fetch the cells again.
			bool lastEventChanged = this.eventList.Count == this.knownEventCount && !(EditorUtilities.GetLastEvent(this.eventList) == this.lastEvent);
			// Measured before RowCount changes, so it reflects the view the user had. With 100
			// rows and 20 displayed, a first displayed index of 79 or more counts as being at the
			// end, and the view then follows new rows. It is false after a reset because
			// knownEventCount is -1.
			bool scrolledToEnd = this.knownEventCount != -1 && (this.logGrid.RowCount == 0 || this.logGrid.FirstDisplayedScrollingRowIndex >= this.logGrid.Rows.Count - this.logGrid.DisplayedRowCount(true) - 1);
			this.knownEventCount = this.eventList.Count;
			this.lastEvent = EditorUtilities.GetLastEvent(this.eventList);
			this.logGrid.RowCount = this.knownEventCount;
			if (this.logGrid.RowCount > 0 & scrolledToEnd)
			{
				this.logGrid.FirstDisplayedScrollingRowIndex = this.logGrid.Rows.Count - 1;
			}
			// Only events in the rows on screen are checked for new columns; for example, a first
			// row of 40 with 25 displayed checks rows 40 to 64.
			if (this.logGrid.FirstDisplayedCell != null)
			{
				int visibleRows = this.logGrid.DisplayedRowCount(true);
				int rowIndex = this.logGrid.FirstDisplayedCell.RowIndex;
				int lastRow = rowIndex + visibleRows - 1;
				for (int i = rowIndex; i <= lastRow; i++)
				{
					// DisplayedRowCount(true) counts a partly shown row, so the range can pass the
					// end of the list; the out-of-range index ends the loop.
					try
					{
						LogEvent visibleEvent = this.eventList[i];
						this.AddDynamicColumns(visibleEvent);
					}
					catch (ArgumentOutOfRangeException)
					{
						break;
					}
				}
			}
			if (lastEventChanged)
			{
				this.logGrid.Invalidate();
			}
			this.refreshTimer.Start();
		}

		/// <summary>
		/// Supplies each cell value from the event at that row, chosen by column name. A row index
		/// past the list's end, possible when the list shrank after RowCount was set, leaves the
		/// cell empty.
		/// </summary>
		internal void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			if (this.eventList == null)
			{
				return;
			}
			LogEvent logEvent;
			try
			{
				logEvent = this.eventList[e.RowIndex];
			}
			catch (ArgumentOutOfRangeException)
			{
				return;
			}
			if (this.logGrid.Columns[e.ColumnIndex].Name == "ID")
			{
				e.Value = logEvent.GetId();
			}
			else if (this.logGrid.Columns[e.ColumnIndex].Name == "Timestamp")
			{
				e.Value = logEvent.GetTimestamp();
			}
			else if (this.logGrid.Columns[e.ColumnIndex].Name == "Level")
			{
				e.Value = logEvent.GetLevel();
			}
			else if (this.logGrid.Columns[e.ColumnIndex].Name == "Message")
			{
				// Uses the message text first, then the extra field named after this column, then
				// the exception text. An event with none of these gets no value.
				if (logEvent.GetMessage() != null)
				{
					if (logEvent.GetStackFrame() != null)
					{
						MethodBase method = logEvent.GetStackFrame().GetMethod();
						// Prefixes the calling method: declaring type Ns.Worker and method Run put
						// "Ns.Worker.Run: " before the message.
						e.Value = method.DeclaringType + "." + method.Name + ": " + logEvent.GetMessage();
					}
					else
					{
						e.Value = logEvent.GetMessage();
					}
				}
				else if (logEvent.GetData() != null)
				{
					IExtraFields extraFields = logEvent.GetData() as IExtraFields;
					if (extraFields != null)
					{
						e.Value = extraFields.GetField(this.logGrid.Columns[e.ColumnIndex].Name);
					}
				}
				else if (logEvent.GetException() != null)
				{
					e.Value = logEvent.GetException().ToString();
				}
			}
			else if (logEvent.GetData() != null)
			{
				// Columns added by AddDynamicColumns are read from the event's extra fields by the
				// column's name.
				IExtraFields columnFields = logEvent.GetData() as IExtraFields;
				if (columnFields != null)
				{
					e.Value = columnFields.GetField(this.logGrid.Columns[e.ColumnIndex].Name);
				}
				// The bus filter hides rows while they are painted. An unchecked bus type sets
				// Visible to false on the row being drawn, and changing a filter item shows all
				// rows again so they are filtered anew.
				if (this.logGrid.Columns[e.ColumnIndex].Name == "Bus")
				{
					string text = e.Value as string;
					if (!this.canFilterItem.Checked && text != null && text == "CAN")
					{
						this.logGrid.Rows[e.RowIndex].Visible = false;
					}
					if (!this.vpwFilterItem.Checked && text != null && text == "VPW")
					{
						this.logGrid.Rows[e.RowIndex].Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// GetRowState reads a row's state without unsharing it, so only hidden rows are touched.
		/// The invalidate then forces the grid to repaint.
		/// </summary>
		private void OnBusFilterChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < this.logGrid.Rows.Count; i++)
			{
				if ((this.logGrid.Rows.GetRowState(i) & DataGridViewElementStates.Visible) == 0)
				{
					this.logGrid.Rows[i].Visible = true;
				}
			}
			this.logGrid.Invalidate();
		}

		/// <summary>
		/// Colors each cell by the event's level through EditorUtilities.GetLevelColor. Rows past
		/// the end of the list keep their current style.
		/// </summary>
		internal void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (this.eventList == null)
			{
				return;
			}
			LogEvent logEvent;
			try
			{
				logEvent = this.eventList[e.RowIndex];
			}
			catch (ArgumentOutOfRangeException)
			{
				return;
			}
			e.CellStyle.BackColor = EditorUtilities.GetLevelColor(logEvent.GetLevel());
		}

		/// <summary>
		/// Adds one text column for each name in the event's extra fields that the grid lacks,
		/// using the paired number as its width. Existing columns keep their width.
		/// </summary>
		internal void AddDynamicColumns(LogEvent logEvent)
		{
			if (logEvent.GetData() == null)
			{
				return;
			}
			IExtraFields extraFields = logEvent.GetData() as IExtraFields;
			if (extraFields != null && extraFields.GetColumns() != null)
			{
				foreach (KeyValuePair<string, int> current in extraFields.GetColumns())
				{
					if (!this.logGrid.Columns.Contains(current.Key))
					{
						DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
						dataGridViewTextBoxColumn.Name = current.Key;
						dataGridViewTextBoxColumn.HeaderText = current.Key;
						dataGridViewTextBoxColumn.Width = current.Value;
						// Inserting at Count - 1 keeps the current last column rightmost: with ID,
						// Timestamp, Level, Message, a new Bus column lands between Level and
						// Message.
						this.logGrid.Columns.Insert(this.logGrid.Columns.Count - 1, dataGridViewTextBoxColumn);
					}
				}
			}
		}

		/// <summary>
		/// Asks for column names, then a file, then runs WriteFilteredEvents on a worker under a
		/// progress form, as the other text exports do. Cancelling either dialog stops the export.
		/// </summary>
		internal void OnExportFilteredClick(object sender, EventArgs e)
		{
			LogViewer.FilteredSaveFileState saveState = new LogViewer.FilteredSaveFileState();
			saveState.owner = this;
			ColumnPromptForm form = new ColumnPromptForm();
			if (form.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// The names are split on commas only, so "Bus,Level" gives two names and "Bus, Level"
			// keeps the leading space in the second.
			saveState.selectedColumns = EditorUtilities.GetColumnsText(form).Split(new char[]
			{
				','
			});
			if (saveState.selectedColumns.Length == 0)
			{
				return;
			}
			saveState.filteredSaveFileDialog = new SaveFileDialog();
			saveState.filteredSaveFileDialog.Filter = "(*.txt)|*.txt";
			saveState.filteredSaveFileDialog.DefaultExt = "txt";
			if (saveState.filteredSaveFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			using (ProgressForm form2 = new ProgressForm())
			{
				LogViewer.FilteredExportState exportState = new LogViewer.FilteredExportState();
				exportState.filteredSaveState = saveState;
				exportState.progressForm = form2;
				LogViewer.FilteredExportWriter exportWriter = new LogViewer.FilteredExportWriter();
				exportWriter.filteredExportState = exportState;
				exportWriter.filteredWriter = File.CreateText(exportWriter.filteredExportState.filteredSaveState.filteredSaveFileDialog.FileName);
				using (exportWriter.filteredWriter)
				{
					ThreadPool.QueueUserWorkItem(new WaitCallback(exportWriter.WriteFilteredEvents));
					exportWriter.filteredExportState.progressForm.ShowDialog();
				}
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
		/// Links the progress form to the save state, so the worker reaches both through one
		/// reference.
		/// </summary>
		private sealed class ExportDialogState
		{
			public ProgressForm progressForm;

			public LogViewer.SaveFileState saveState;
		}

		/// <summary>
		/// Holds the dialog, for its file name, and the owning viewer, for its event list.
		/// </summary>
		private sealed class SaveFileState
		{
			public SaveFileDialog saveFileDialog;

			public LogViewer owner;
		}

		/// <summary>
		/// Worker for the plain text export. Its writer is opened and disposed by
		/// OnExportTextClick.
		/// </summary>
		private sealed class ExportWriter
		{
			public TextWriter writer;

			public LogViewer.ExportDialogState exportState;

			/// <summary>
			/// Writes one comma-separated line per event: id, timestamp, level, then the same text
			/// the grid shows in its Message column. A marquee bar is used because no total is
			/// reported.
			/// </summary>
			internal void WriteEvents(object state)
			{
				EditorUtilities.SetProgressStatus("Exporting log events...", this.exportState.progressForm);
				EditorUtilities.SetProgressStyle(ProgressBarStyle.Marquee, this.exportState.progressForm);
				EditorUtilities.SetProgressDetail(this.exportState.progressForm, this.exportState.saveState.saveFileDialog.FileName);
				using (IEnumerator<LogEvent> enumerator = this.exportState.saveState.owner.eventList.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						LogEvent current = enumerator.Current;
						// The timestamp format keeps only minutes, seconds and milliseconds, such
						// as 05:09.120; hours and date are not written.
						string text = current.GetId().ToString("D") + "," + current.GetTimestamp().ToString("mm:ss.fff") + "," + current.GetLevel() + ",";
						if (current.GetMessage() != null)
						{
							if (current.GetStackFrame() != null)
							{
								MethodBase method = current.GetStackFrame().GetMethod();
								text = text + method.DeclaringType + "." + method.Name + ": " + current.GetMessage();
							}
							else
							{
								text += current.GetMessage();
							}
						}
						else if (current.GetData() != null)
						{
							IExtraFields extraFields = current.GetData() as IExtraFields;
							if (extraFields != null)
							{
								// Extra-field events use their Message field, matching the grid
								// column of that name.
								text += extraFields.GetField("Message");
							}
						}
						else if (current.GetException() != null)
						{
							text += current.GetException().ToString();
						}
						this.writer.WriteLine(text);
					}
				}
				// Setting DialogResult closes the modal progress form and lets OnExportTextClick
				// dispose the writer.
				this.exportState.progressForm.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Progress form and save state for the per-event ToString export.
		/// </summary>
		private sealed class MessageExportState
		{
			public ProgressForm progressForm;

			public LogViewer.MessageSaveFileState messageSaveState;
		}

		/// <summary>
		/// Dialog and owning viewer for the ToString export.
		/// </summary>
		private sealed class MessageSaveFileState
		{
			public SaveFileDialog messageSaveFileDialog;

			public LogViewer owner;
		}

		/// <summary>
		/// Worker for OnExportMessagesClick; that handler opens and closes the writer.
		/// </summary>
		private sealed class MessageExportWriter
		{
			public TextWriter messageWriter;

			public LogViewer.MessageExportState messageExportState;

			internal void WriteEventMessages(object state)
			{
				EditorUtilities.SetProgressStatus("Exporting log events...", this.messageExportState.progressForm);
				EditorUtilities.SetProgressStyle(ProgressBarStyle.Marquee, this.messageExportState.progressForm);
				EditorUtilities.SetProgressDetail(this.messageExportState.progressForm, this.messageExportState.messageSaveState.messageSaveFileDialog.FileName);
				using (IEnumerator<LogEvent> enumerator = this.messageExportState.messageSaveState.owner.eventList.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						LogEvent current = enumerator.Current;
						this.messageWriter.WriteLine(current.ToString());
					}
				}
				// Closing the progress form returns control to OnExportMessagesClick.
				this.messageExportState.progressForm.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Progress form and save state for the column-filtered export.
		/// </summary>
		private sealed class FilteredExportState
		{
			public ProgressForm progressForm;

			public LogViewer.FilteredSaveFileState filteredSaveState;
		}

		private sealed class FilteredSaveFileState
		{
			public SaveFileDialog filteredSaveFileDialog;

			/// <summary>
			/// Column names typed in ColumnPromptForm, split on commas.
			/// </summary>
			public string[] selectedColumns;

			public LogViewer owner;
		}

		private sealed partial class FilteredExportWriter
		{
			/// <summary>
			/// Opened by OnExportFilteredClick and disposed once the progress form closes.
			/// </summary>
			public TextWriter filteredWriter;

			public LogViewer.FilteredExportState filteredExportState;
		}
	}
}
