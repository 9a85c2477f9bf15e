namespace ns20
{
	using ns36;
	using ns50;
	using ns60;
	using System.Collections.Generic;
	using System.Windows.Forms;

	internal sealed partial class LogViewer
	{
		/// <summary>
		/// The events shown (EditorUtilities.SetEventList), or null when no log is shown.
		/// </summary>
		internal IList<LogEvent> eventList;

		private sealed partial class FilteredExportWriter
		{
			/// <summary>
			/// One line per event with the chosen columns in their order, separated by commas:
			/// ID, Timestamp, Level and Message as the text export writes them, any other name
			/// from the event's own fields (blank when it has none of that name).
			/// </summary>
			internal void WriteFilteredEvents(object state)
			{
				EditorUtilities.SetProgressStatus("Exporting log events...", this.filteredExportState.progressForm);
				EditorUtilities.SetProgressStyle(ProgressBarStyle.Marquee, this.filteredExportState.progressForm);
				EditorUtilities.SetProgressDetail(this.filteredExportState.progressForm, this.filteredExportState.filteredSaveState.filteredSaveFileDialog.FileName);
				string[] columns = this.filteredExportState.filteredSaveState.selectedColumns;
				foreach (LogEvent current in this.filteredExportState.filteredSaveState.owner.eventList)
				{
					string[] values = new string[columns.Length];
					for (int i = 0; i < columns.Length; i++)
					{
						values[i] = EditorUtilities.GetLogField(current, columns[i].Trim());
					}
					this.filteredWriter.WriteLine(string.Join(",", values));
				}
				this.filteredExportState.progressForm.DialogResult = DialogResult.OK;
			}
		}
	}
}
