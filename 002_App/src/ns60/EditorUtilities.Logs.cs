using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using App.Archives;
using App.Tags;
using ns20;
using ns36;
using ns37;
using ns50;
using ns56;

namespace ns60
{
	/// <summary>
	/// The log screens' part: ns20.LogViewer (a log's events in a virtual grid) and ns56.LogBrowser
	/// (the archives of dropped .dat files in a tree beside a viewer).
	/// </summary>
	internal static partial class EditorUtilities
	{
		internal static void InitializeLogViewer(LogViewer viewer)
		{
			viewer.components = new Container();
			viewer.logGrid = new DataGridView();
			viewer.idColumn = NewLogColumn("ID", 60);
			viewer.timestampColumn = NewLogColumn("Timestamp", 90);
			viewer.levelColumn = NewLogColumn("Level", 60);
			viewer.messageColumn = NewLogColumn("Message", 400);
			viewer.messageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			viewer.refreshTimer = new Timer(viewer.components);
			viewer.toolbar = new ToolStrip();
			viewer.saveButton = new ToolStripButton("Save");
			viewer.firstSeparator = new ToolStripSeparator();
			viewer.exportTextButton = new ToolStripButton("Export Text");
			viewer.secondSeparator = new ToolStripSeparator();
			viewer.followButton = new ToolStripButton("Follow");
			viewer.thirdSeparator = new ToolStripSeparator();
			viewer.clearButton = new ToolStripButton("Clear");
			viewer.busFilterMenu = new ToolStripDropDownButton("Bus");
			viewer.canFilterItem = new ToolStripMenuItem("CAN");
			viewer.vpwFilterItem = new ToolStripMenuItem("VPW");
			viewer.exportMessagesButton = new ToolStripButton("Export Messages");
			viewer.exportFilteredButton = new ToolStripButton("Export Columns");
			viewer.toolbar.SuspendLayout();
			((ISupportInitialize)viewer.logGrid).BeginInit();
			viewer.SuspendLayout();
			viewer.followButton.CheckOnClick = true;
			viewer.followButton.Checked = true;
			viewer.canFilterItem.CheckOnClick = true;
			viewer.canFilterItem.Checked = true;
			viewer.vpwFilterItem.CheckOnClick = true;
			viewer.vpwFilterItem.Checked = true;
			viewer.busFilterMenu.DropDownItems.AddRange(new ToolStripItem[] { viewer.canFilterItem, viewer.vpwFilterItem });
			viewer.toolbar.Items.AddRange(new ToolStripItem[]
			{
				viewer.saveButton, viewer.firstSeparator, viewer.exportTextButton, viewer.exportMessagesButton, viewer.exportFilteredButton,
				viewer.secondSeparator, viewer.followButton, viewer.thirdSeparator, viewer.clearButton, viewer.busFilterMenu
			});
			viewer.toolbar.Dock = DockStyle.Top;
			viewer.saveButton.Click += viewer.OnSaveDatClick;
			viewer.exportTextButton.Click += viewer.OnExportTextClick;
			viewer.exportMessagesButton.Click += viewer.OnExportMessagesClick;
			viewer.exportFilteredButton.Click += viewer.OnExportFilteredClick;
			viewer.clearButton.Click += viewer.OnClearClick;
			viewer.logGrid.Dock = DockStyle.Fill;
			viewer.logGrid.VirtualMode = true;
			viewer.logGrid.ReadOnly = true;
			viewer.logGrid.AllowUserToAddRows = false;
			viewer.logGrid.AllowUserToDeleteRows = false;
			viewer.logGrid.RowHeadersVisible = false;
			viewer.logGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			viewer.logGrid.Columns.AddRange(new DataGridViewColumn[] { viewer.idColumn, viewer.timestampColumn, viewer.levelColumn, viewer.messageColumn });
			viewer.logGrid.CellValueNeeded += viewer.OnCellValueNeeded;
			viewer.logGrid.CellFormatting += viewer.OnCellFormatting;
			viewer.refreshTimer.Interval = 250;
			viewer.refreshTimer.Tick += viewer.OnRefreshTimerTick;
			viewer.Controls.Add(viewer.logGrid);
			viewer.Controls.Add(viewer.toolbar);
			viewer.Size = new Size(640, 400);
			((ISupportInitialize)viewer.logGrid).EndInit();
			viewer.toolbar.ResumeLayout(false);
			viewer.toolbar.PerformLayout();
			viewer.ResumeLayout(false);
			viewer.PerformLayout();
		}

		private static DataGridViewTextBoxColumn NewLogColumn(string name, int width)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.Name = name;
			column.HeaderText = name;
			column.Width = width;
			column.SortMode = DataGridViewColumnSortMode.NotSortable;
			return column;
		}

		/// <summary>
		/// Shows the events of the list (null: none). The grid is emptied and the refresh timer,
		/// which fills it, runs only while there is a list.
		/// </summary>
		internal static void SetEventList(LogViewer viewer, ItemList events)
		{
			viewer.refreshTimer.Stop();
			viewer.eventList = events;
			viewer.knownEventCount = -1;
			viewer.lastEvent = null;
			viewer.logGrid.RowCount = 0;
			if (events != null)
			{
				viewer.refreshTimer.Start();
			}
		}

		/// <summary>The list's last event, or null when it is empty.</summary>
		internal static LogEvent GetLastEvent(IList<LogEvent> events)
		{
			return events.Count == 0 ? null : events[events.Count - 1];
		}

		/// <summary>
		/// The background of an event's row: white at the lowest level, above it a colour that
		/// deepens with the level's number.
		/// </summary>
		internal static Color GetLevelColor(Class889 level)
		{
			if (level.number <= Class889.all.number)
			{
				return Color.White;
			}
			int shade = 255 - System.Math.Min(level.number, 8) * 12;
			return Color.FromArgb(255, 255, shade);
		}

		/// <summary>
		/// An event's value in the named column as the exports write it: ID, Timestamp, Level and
		/// Message from the event, any other name from its own fields ("" when it has none).
		/// </summary>
		internal static string GetLogField(LogEvent logEvent, string column)
		{
			if (column == "ID")
			{
				return logEvent.GetId().ToString("D");
			}
			if (column == "Timestamp")
			{
				return logEvent.GetTimestamp().ToString("mm:ss.fff");
			}
			if (column == "Level")
			{
				return logEvent.GetLevel().ToString();
			}
			IExtraFields extraFields = logEvent.GetData() as IExtraFields;
			if (column == "Message")
			{
				if (logEvent.GetMessage() != null)
				{
					if (logEvent.GetStackFrame() != null)
					{
						MethodBase method = logEvent.GetStackFrame().GetMethod();
						return method.DeclaringType + "." + method.Name + ": " + logEvent.GetMessage();
					}
					return logEvent.GetMessage();
				}
				if (logEvent.GetData() != null)
				{
					return extraFields != null ? System.Convert.ToString(extraFields.GetField("Message")) : string.Empty;
				}
				return logEvent.GetException() != null ? logEvent.GetException().ToString() : string.Empty;
			}
			return extraFields != null ? System.Convert.ToString(extraFields.GetField(column)) : string.Empty;
		}

		internal static void SetProgressStatus(string text, App.Flags.ProgressForm form)
		{
			SetStatusText(form, text);
		}

		internal static void SetProgressStyle(ProgressBarStyle style, App.Flags.ProgressForm form)
		{
			App.Flags.ProgressForm.SetStyleAction action = new App.Flags.ProgressForm.SetStyleAction();
			action.style = style;
			action.form = form;
			RunOnFormThread(form, action.ApplyStyle);
		}

		internal static void SetProgressDetail(App.Flags.ProgressForm form, string text)
		{
			App.Flags.ProgressForm.SetDetailTextAction action = new App.Flags.ProgressForm.SetDetailTextAction();
			action.text = text;
			action.form = form;
			RunOnFormThread(form, action.ApplyDetailText);
		}

		internal static void AddArchive(LogFile logFile, TimestampedList archive)
		{
			logFile.archives.Add(archive);
		}

		internal static void InitializeLogBrowser(LogBrowser browser)
		{
			browser.logTree = new TreeView();
			browser.logViewer = new LogViewer();
			browser.SuspendLayout();
			browser.logTree.Dock = DockStyle.Left;
			browser.logTree.Width = 200;
			browser.logTree.HideSelection = false;
			browser.logTree.AfterSelect += browser.OnNodeSelected;
			browser.logViewer.Dock = DockStyle.Fill;
			browser.AllowDrop = true;
			browser.DragEnter += browser.OnFileDragEnter;
			browser.DragDrop += browser.OnFileDrop;
			browser.Controls.Add(browser.logViewer);
			browser.Controls.Add(browser.logTree);
			browser.Size = new Size(840, 400);
			browser.ResumeLayout(false);
		}

		/// <summary>
		/// Adds a node named after the file with one child per archive, shown by when the archive
		/// was made (local time) and its event count; the child's Tag is the archive. With expand
		/// the new node is opened.
		/// </summary>
		internal static void AddLogTreeNodes(IList<TimestampedList> archives, bool expand, string fileName, LogBrowser browser)
		{
			TreeNode fileNode = new TreeNode(fileName);
			foreach (TimestampedList archive in archives)
			{
				TreeNode node = new TreeNode(archive.GetCreatedUtc().ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") + " (" + ((ICollection<LogEvent>)archive).Count + ")");
				node.Tag = archive;
				fileNode.Nodes.Add(node);
			}
			browser.logTree.Nodes.Add(fileNode);
			if (expand)
			{
				fileNode.Expand();
			}
		}
	}
}
