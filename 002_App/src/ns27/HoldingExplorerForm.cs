/*
 * Browses a project model as a navigation tree beside a details view; its session methods swap the
 * secondary model and edit mode shown in that view. The constructor configures the details view
 * and collects the distinct keys set on any record entry of the primary model. The tree is built
 * when the form is first shown and rebuilt on reload or refresh, and selecting a node rebuilds the
 * details view from the node's tag. The splitter position is stored in display settings on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using App.Contracts;
using App.Validation;
using ns15;
using ns2;
using ns26;
using ns3;
using ns34;
using ns36;
using ns37;
using ns41;
using ns45;
using ns49;
using ns60;
using ns62;
using ns7;

namespace ns27
{
	internal sealed partial class HoldingExplorerForm : Form, IDeviceSession
	{
		internal IContainer Components;

		internal SplitContainer SplitContainer;

		internal TreeView NavigationTree;

		internal Control9 DetailsView;

		internal TextBox NameBox;

		internal ImageList NodeImages;

		internal ToolStrip MainToolStrip;

		internal ToolStripButton ToolButton0;

		internal ToolStripButton ToolButton1;

		internal ToolStrip SecondaryToolStrip;

		internal ToolStripButton ToolButton2;

		internal ToolStripButton ToolButton3;

		internal ToolStripButton ToolButton4;

		internal ToolStripButton ToolButton5;

		internal ToolStripButton ToolButton6;

		internal ToolStripButton ToolButton7;

		internal ToolStripButton ToolButton8;

		internal ToolStripButton ToolButton9;

		internal ToolStripButton ToolButton10;

		internal ToolStripButton ToolButton11;

		internal ToolStripButton ToolButton12;

		internal ToolStripButton ToolButton13;

		internal ToolStripButton ToolButton14;

		internal ToolStripButton ToolButton15;

		internal ToolStripButton ExpertModeButton;

		internal TextBox FilterBox;

		internal Label StatusLabel;

		/// <summary>
		/// Distinct keys in first-seen order, filled once in the constructor from every record's
		/// choices, values, tables, grids and commands.
		/// </summary>
		private readonly List<int> enabledKeys = new List<int>();

		public HoldingExplorerForm(ProjectModel primaryModel, DisplaySettings.DisplayMode displayMode, EditMode editMode, ProjectModel secondaryModel)
		{
			// A null primary model is rejected before any control is built; the secondary model is
			// passed through unchecked.
			if (primaryModel == null)
			{
				throw new ArgumentNullException();
			}
			EditorUtilities.InitializeItemNavigator(this);
			DetailsView.SetPrimaryItems(primaryModel);
			DetailsView.SetSecondaryItems(secondaryModel);
			DetailsView.SetViewMode(displayMode);
			DetailsView.SetDisplayMode(editMode);
			DetailsView.SetItemAction(new Action<Holding, DataModel>(ShowItemName));
			foreach (ItemPair pair in primaryModel.ilist_0)
			{
				foreach (EditorRecord record in pair.master.records)
				{
					foreach (CardInfo card in record.choices)
					{
						// Each entry adds its key only when its key-set flag is on, and Contains
						// skips keys already recorded from earlier entries or records.
						if (card.IsKeySet && !this.enabledKeys.Contains((int)card.ListKey))
						{
							this.enabledKeys.Add((int)card.ListKey);
						}
					}
					foreach (FlagEntryB flag in record.values)
					{
						if (flag.IsKeySet && !this.enabledKeys.Contains((int)flag.ListKey))
						{
							this.enabledKeys.Add((int)flag.ListKey);
						}
					}
					foreach (DataSource source in record.tables)
					{
						if (source.isKeySet && !this.enabledKeys.Contains((int)source.key))
						{
							this.enabledKeys.Add((int)source.key);
						}
					}
					foreach (FlagEntryD entry in record.grids)
					{
						if (entry.IsKeySet && !this.enabledKeys.Contains((int)entry.Key))
						{
							this.enabledKeys.Add((int)entry.Key);
						}
					}
					foreach (ColumnInfo column in record.commands)
					{
						if (column.bool_0 && !this.enabledKeys.Contains((int)column.ushort_0))
						{
							this.enabledKeys.Add((int)column.ushort_0);
						}
					}
				}
			}
			// Expert mode starts checked when the stored display mode's numeric value is 2 or
			// above.
			this.ExpertModeButton.Checked = ((int)EditorUtilities.GetDisplayMode(EditorUtilities.GetDisplaySettings()) >= 2);
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				// Adds one extended-style flag to what the base form already requests and keeps
				// the base flags.
				createParams.ExStyle |= 0x02000000;
				return createParams;
			}
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Stores the splitter position on every close attempt, before base handlers get a
			// chance to cancel the close.
			EditorUtilities.GetDisplaySettings().SetNavigatorSplitterDistance(this.SplitContainer.SplitterDistance);
			base.OnClosing(e);
		}

		protected override void OnShown(EventArgs e)
		{
			// Fills the tree when the form is first shown, before the Shown event reaches
			// subscribers.
			this.PopulateTree();
			base.OnShown(e);
		}

		internal void OnReloadRequested(object sender, EventArgs e)
		{
			this.PopulateTree();
		}

		internal void SelectFilterText(object sender, EventArgs e)
		{
			// BeginInvoke queues SelectAll to run after the current event handling finishes, so it
			// takes effect once the focus change in progress is done.
			this.BeginInvoke(new Action(this.FilterBox.SelectAll));
		}

		internal void OnRefreshRequested(object sender, EventArgs e)
		{
			this.PopulateTree();
		}

		internal void OnNodeSelected(object sender, TreeViewEventArgs e)
		{
			// Nodes without a tag are ignored and leave the current page in place. A Holding shows
			// its category's sections, a HoldingDetail shows its own, and any other tag leaves the
			// view empty.
			if (e.Node.Tag == null)
			{
				return;
			}
			EditorUtilities.ClearPageView(this.DetailsView);
			if (e.Node.Tag is Holding)
			{
				EditorUtilities.BuildPageSections(this.DetailsView, (e.Node.Tag as Holding).category);
				return;
			}
			if (e.Node.Tag is HoldingDetail)
			{
				EditorUtilities.BuildPageSections(this.DetailsView, (e.Node.Tag as HoldingDetail));
			}
		}

		internal void CollapseTree(object sender, EventArgs e)
		{
			this.NavigationTree.CollapseAll();
		}

		internal void ExpandTree(object sender, EventArgs e)
		{
			// Updates are suspended so expanding many nodes repaints only once, and scrolling to
			// the first root afterwards brings the top of the tree back into view.
			this.NavigationTree.BeginUpdate();
			this.NavigationTree.ExpandAll();
			if (this.NavigationTree.Nodes.Count > 0)
			{
				this.NavigationTree.Nodes[0].EnsureVisible();
			}
			this.NavigationTree.EndUpdate();
		}

		public void LoadModel(ProjectModel model)
		{
			// Attaches a secondary model, switches the edit mode and rebuilds the current page.
			// The current section and its category page are read before ClearPageView and passed
			// back to ShowPage, so the same page is shown again.
			this.DetailsView.SetSecondaryItems(model);
			this.DetailsView.SetDisplayMode(EditMode.const_1);
			HoldingDetail value = EditorUtilities.GetCategoryPage(EditorUtilities.GetCurrentSection(this.DetailsView));
			HoldingDetail detail = EditorUtilities.GetCurrentSection(this.DetailsView);
			EditorUtilities.ClearPageView(this.DetailsView);
			EditorUtilities.ShowPage(value, this.DetailsView, detail);
		}

		public void ApplyMode(EditMode editMode)
		{
			EditorUtilities.ApplyEditMode(this.DetailsView, editMode);
		}

		public void ClearModel()
		{
			// Reverse of LoadModel: detaches the secondary model, resets the edit mode and
			// rebuilds the current page in the same way.
			this.DetailsView.SetSecondaryItems(null);
			this.DetailsView.SetDisplayMode(EditMode.const_0);
			HoldingDetail value = EditorUtilities.GetCategoryPage(EditorUtilities.GetCurrentSection(this.DetailsView));
			HoldingDetail detail = EditorUtilities.GetCurrentSection(this.DetailsView);
			EditorUtilities.ClearPageView(this.DetailsView);
			EditorUtilities.ShowPage(value, this.DetailsView, detail);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.Components != null)
			{
				this.Components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
