using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using App.Archives;
using App.Tags;
using ns20;
using ns36;
using ns37;
using ns50;
using ns56;
using ns60;
using Xunit;

namespace App.Tests
{
	public class LogsTests
	{
		/// <summary>A bus message's fields, as a bus log's events carry them.</summary>
		private sealed class BusMessage : IExtraFields
		{
			private readonly Dictionary<string, object> fields = new Dictionary<string, object>();

			public BusMessage(string bus, string data)
			{
				fields["Bus"] = bus;
				fields["Data"] = data;
			}

			public object GetField(string name)
			{
				object value;
				return fields.TryGetValue(name, out value) ? value : null;
			}

			public IDictionary<string, int> GetColumns()
			{
				return new Dictionary<string, int> { { "Bus", 50 }, { "Data", 120 } };
			}
		}

		[Fact]
		public void BrowserShowsTheEventsOfADroppedLogFile()
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dat");
			try
			{
				TimestampedList archive = new TimestampedList();
				archive.Add(new LogEvent(1, DateTime.Now, Class889.all, "connected", null));
				archive.Add(new LogEvent(2, DateTime.Now, Class889.all, "read done", null));
				LogFile file = new LogFile(path);
				EditorUtilities.AddArchive(file, archive);
				file.Save();

				using (Form host = new Form())
				{
					LogBrowser browser = new LogBrowser();
					browser.Dock = DockStyle.Fill;
					host.Controls.Add(browser);
					host.Show();
					DataObject drop = new DataObject(DataFormats.FileDrop, new string[] { path });
					browser.OnFileDrop(browser, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Move, DragDropEffects.None));

					Assert.Single(browser.logTree.Nodes);
					TreeNode archiveNode = browser.logTree.Nodes[0].Nodes[0];
					browser.OnNodeSelected(browser.logTree, new TreeViewEventArgs(archiveNode));
					browser.logViewer.OnRefreshTimerTick(null, EventArgs.Empty);

					Assert.Equal(2, browser.logViewer.logGrid.RowCount);
					Assert.Equal("read done", browser.logViewer.logGrid.Rows[1].Cells["Message"].Value);

					// A node that holds no archive (the file's) leaves the viewer empty.
					browser.OnNodeSelected(browser.logTree, new TreeViewEventArgs(browser.logTree.Nodes[0]));
					Assert.Null(browser.logViewer.eventList);
					Assert.Equal(0, browser.logViewer.logGrid.RowCount);
				}
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void ViewerAddsTheBusColumnsAndHidesAnUncheckedBus()
		{
			ItemList events = new ItemList();
			events.Add(new LogEvent(1, DateTime.Now, Class889.all, null, new BusMessage("CAN", "7E0 02 01 00"), null, null));
			events.Add(new LogEvent(2, DateTime.Now, Class889.all, null, new BusMessage("VPW", "6C 10 F1 3C"), null, null));
			using (Form host = new Form())
			{
				LogViewer viewer = new LogViewer();
				viewer.Dock = DockStyle.Fill;
				host.Controls.Add(viewer);
				host.Show();
				EditorUtilities.SetEventList(viewer, events);
				viewer.canFilterItem.Checked = false;
				viewer.OnRefreshTimerTick(null, EventArgs.Empty);
				// Mono's grid keeps no first displayed cell of its own: set it as a shown grid has it.
				viewer.logGrid.FirstDisplayedCell = viewer.logGrid.Rows[0].Cells[0];
				events.Add(new LogEvent(3, DateTime.Now, Class889.all, "done", null));
				viewer.OnRefreshTimerTick(null, EventArgs.Empty);

				Assert.True(viewer.logGrid.Columns.Contains("Bus"));
				Assert.Equal("Message", viewer.logGrid.Columns[viewer.logGrid.Columns.Count - 1].Name);
				Assert.Equal("6C 10 F1 3C", viewer.logGrid.Rows[1].Cells["Data"].Value);
				Assert.Equal("VPW", viewer.logGrid.Rows[1].Cells["Bus"].Value);
				Assert.Equal("CAN", viewer.logGrid.Rows[0].Cells["Bus"].Value);
				Assert.False(viewer.logGrid.Rows[0].Visible);
				Assert.True(viewer.logGrid.Rows[1].Visible);
				viewer.canFilterItem.Checked = true;
				Assert.True(viewer.logGrid.Rows[0].Visible);
			}
		}
	}
}
