/*
 * Pairs a tree of loaded log archives with a LogViewer. Selecting a node whose Tag is an ItemList
 * shows that list in the viewer, and any other selection clears it. Dropped .dat files are read
 * through LogFile, and each file's entries are passed with its name to
 * EditorUtilities.AddLogTreeNodes.
 */
namespace ns56
{
	using App.Archives;
	using ns20;
	using ns37;
	using App.Tags;
	using ns60;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;

	internal sealed class LogBrowser : UserControl
	{
		private IContainer components;

		internal LogViewer logViewer;

		internal TreeView logTree;

		public LogBrowser()
		{
			EditorUtilities.InitializeLogBrowser(this);
		}

		/// <summary>
		/// A null node, a node without a tag, or one whose tag is not an ItemList clears the viewer
		/// by passing null.
		/// </summary>
		internal void OnNodeSelected(object sender, TreeViewEventArgs e)
		{
			if (e.Node != null && e.Node.Tag != null && e.Node.Tag is ItemList)
			{
				EditorUtilities.SetEventList(this.logViewer, e.Node.Tag as ItemList);
				return;
			}
			EditorUtilities.SetEventList(this.logViewer, null);
		}

		/// <summary>
		/// The effect is set to Move as soon as one dropped file ends in .dat. With none, Effect is
		/// left unchanged.
		/// </summary>
		internal void OnFileDragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				int i = 0;
				while (i < files.Length)
				{
					string path = files[i];
					FileInfo fileInfo = new FileInfo(path);
					// The extension is compared case-sensitively, so "run.DAT" does not count.
					if (!(fileInfo.Extension == ".dat"))
					{
						i++;
						continue;
					}
					e.Effect = DragDropEffects.Move;
					return;
				}
			}
		}

		internal void OnFileDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				// Each .dat file becomes its own set of tree nodes labelled with its file name;
				// other files are skipped.
				for (int i = 0; i < files.Length; i++)
				{
					string path = files[i];
					FileInfo fileInfo = new FileInfo(path);
					if (fileInfo.Extension == ".dat")
					{
						LogFile logFile = new LogFile(fileInfo.FullName);
						string fileName = fileInfo.Name;
						IList<TimestampedList> archives = logFile.ReadEntries();
						EditorUtilities.AddLogTreeNodes(archives, true, fileName, this);
					}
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
	}
}
