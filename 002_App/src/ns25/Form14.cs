/*
 * Lists the loaded segments in a tree and lets the user add a definition file, either through a
 * file dialog or from a recent-files drop-down. When the form is first shown and the feature gate
 * passes, each master and slave segment in the project becomes a root node whose Tag holds that
 * segment. Selecting a node sets the toolbar buttons and fills the notes box with identifiers read
 * from the node's model, or from its parent's model. Both ways of opening a file end in
 * EditorUtilities.AddDefinitionFile with this form passed along.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using App.Markers;
using ns36;
using ns3;
using ns49;
using ns7;
using ns15;
using ns6;
using ns60;
using App.Validation;
using App.Contracts;
using ns2;

namespace ns25
{
	/// <summary>Class for showing list of loaded segments and optionally opening a definition file.</summary>
	internal sealed class Form14 : Form
	{
		/// <summary>A collection of info for the loaded segments.</summary>
		private readonly ProjectModel project;

		#region Designer auto-generated fields, properties and methods.

		private IContainer components;

		internal ToolStrip mainToolStrip;

		internal ToolStripDropDownButton recentFilesButton;

		internal Panel browserPanel;

		internal TreeView segmentTree;

		internal TabControl detailTabs;

		internal TabPage notesTab;

		internal ToolStripDropDownButton propertiesButton;

		internal RichTextBox notesBox;

		internal ToolStripMenuItem openMenuItem;

		internal ToolStripSeparator menuSeparator;

		#endregion

		/// <summary>Initializes a new instance of <see cref="Form14" />.</summary>
		/// <param name="project">Instance of class.</param>
		public Form14(ProjectModel project)
		{
			// The null check runs first, so the form never holds a null project.
			if (project == null)
			{
				throw new ArgumentNullException();
			}
			this.project = project;
			EditorUtilities.InitializeUserDefinedParameters(this);
		}

		/// <summary>Called on first display.</summary>
		/// <param name="e">Extra parameters.</param>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			// When the gate fails the tree stays empty and the definition menus are not updated.
			if (!FeatureGate.smethod_0(AppSession.class2822_0))
			{
				return;
			}
			foreach (ItemPair current in project.ilist_0)
			{
				if (current.master != null)
				{
					// The Tag keeps the segment object itself so that OnSegmentSelected can read
					// it back; the text is the protocol's name and description.
					TreeNode treeNode = new TreeNode(EcuProtocolFactory.Create(current.master.enum23_0).GetName() + ", " + EcuProtocolFactory.Create(current.master.enum23_0).GetDescription());
					treeNode.Tag = current.master;
					this.segmentTree.Nodes.Add(treeNode);
				}
				if (current.slave != null)
				{
					// Slave nodes are added as roots next to their master, so a pair with both
					// segments gives two sibling nodes, master first, with the slave marked by its
					// suffix.
					TreeNode treeNode2 = new TreeNode(EcuProtocolFactory.Create(current.slave.enum23_0).GetName() + ", " + EcuProtocolFactory.Create(current.slave.enum23_0).GetDescription() + ", Slave Segment");
					treeNode2.Tag = current.slave;
					this.segmentTree.Nodes.Add(treeNode2);
				}
			}
			// The first node is selected only when at least one segment was added.
			if (this.segmentTree.Nodes.Count > 0)
			{
				this.segmentTree.SelectedNode = this.segmentTree.Nodes[0];
			}
			this.segmentTree.ExpandAll();
			EditorUtilities.UpdateDefinitionMenus(this);
		}

		internal void OnOpenFileClick(object sender, EventArgs e)
		{
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Filter = "TunerPro (*.xdf)|*.xdf";
				openFileDialog.InitialDirectory = EditorUtilities.GetDefinitionFileFolder(EditorUtilities.GetDisplaySettings());
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					EditorUtilities.AddDefinitionFile(openFileDialog.FileName, true, this);
				}
			}
		}

		internal void OnRecentFilesOpening(object sender, EventArgs e)
		{
			int i;
			// Removes items from the end down to index 2, keeping the first two items, and counts
			// down so that each removal leaves lower indexes unchanged. With five items, indexes
			// 4, 3 and 2 go and two remain.
			for (i = this.recentFilesButton.DropDownItems.Count - 1; i >= 2; i--)
			{
				this.recentFilesButton.DropDownItems.RemoveAt(i);
			}
			foreach (string current in EditorUtilities.GetRecentDefinitionFiles(EditorUtilities.GetDisplaySettings()))
			{
				ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(current);
				// The path is kept in Tag because OnRecentFileClick reads it from there.
				toolStripMenuItem.Tag = current;
				toolStripMenuItem.Click += this.OnRecentFileClick;
				this.recentFilesButton.DropDownItems.Add(toolStripMenuItem);
			}
		}

		internal void OnRemoveNodeClick(object sender, EventArgs e)
		{
			this.segmentTree.SelectedNode.Parent.Nodes.Remove(this.segmentTree.SelectedNode);
			EditorUtilities.UpdateDefinitionMenus(this);
		}

		internal void OnSegmentSelected(object sender, TreeViewEventArgs e)
		{
			this.recentFilesButton.Enabled = (this.segmentTree.SelectedNode != null);
			// Only a node whose Tag is that exact tuple type enables the properties button.
			this.propertiesButton.Enabled = (e.Node.Tag is Tuple<EditorRecord, ICollection<Holding>>);
			this.notesBox.Text = null;
			DataModel model = null;
			// A node tagged with a model uses it directly; otherwise the parent's model is used,
			// and with neither the notes box stays cleared.
			if (e.Node.Tag is DataModel)
			{
				model = (DataModel)e.Node.Tag;
			}
			else
			{
				if (e.Node.Parent != null && e.Node.Parent.Tag is DataModel)
				{
					model = (DataModel)e.Node.Parent.Tag;
				}
			}
			if (model != null)
			{
				Dictionary<InfoKey, object> dictionary = EcuProtocolFactory.Create(model.enum23_0).method_24().ReadIdentifiers(model.device.ilist_0);
				// A null dictionary or a missing flag_12 entry leaves the notes empty.
				if (dictionary != null && dictionary.ContainsKey(InfoKey.flag_12))
				{
					foreach (PropertyEntry current in ((IList<PropertyEntry>)dictionary[InfoKey.flag_12]))
					{
						// Each entry is appended as its own line, formatted with "X6".
						this.notesBox.Text += current.Format("X6", null) + Environment.NewLine;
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

		private void OnRecentFileClick(object sender, EventArgs e)
		{
			// The sender is the menu item built in OnRecentFilesOpening, so its Tag holds the file
			// path.
			ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
			EditorUtilities.AddDefinitionFile((string)toolStripMenuItem.Tag, true, this);
		}
	}
}
