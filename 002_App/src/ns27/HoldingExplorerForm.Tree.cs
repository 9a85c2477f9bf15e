using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Contracts;
using ns15;
using ns2;
using ns60;
using ns7;

namespace ns27
{
	internal sealed partial class HoldingExplorerForm
	{
		/// <summary>
		/// Fills the tree with the items the tune defines, under the folders of their category
		/// (each folder tagged with the category of its path, an item with itself). Only items
		/// whose title holds the filter text are listed; out of expert mode, only items listed
		/// under a set key, and when key buttons are checked, only items under those keys.
		/// </summary>
		private void PopulateTree()
		{
			ToolStripButton[] keyButtons = this.KeyButtons();
			for (int key = 0; key < keyButtons.Length; key++)
			{
				keyButtons[key].Enabled = this.enabledKeys.Contains(key);
			}
			this.NavigationTree.BeginUpdate();
			this.NavigationTree.Nodes.Clear();
			string filter = this.FilterBox.Text.Trim();
			int count = 0;
			foreach (Holding holding in App.Requests.PageNodeRegistry.pages)
			{
				if (holding.kind == Holding.ListItemKind.Header || holding.kind == Holding.ListItemKind.Spacer || holding.kind == Holding.ListItemKind.Hidden)
				{
					continue;
				}
				if (filter.Length != 0 && holding.title.IndexOf(filter, StringComparison.OrdinalIgnoreCase) < 0)
				{
					continue;
				}
				if (!this.IsListed(holding))
				{
					continue;
				}
				IList<string> path = EditorUtilities.GetCategoryPath(holding.category);
				TreeNodeCollection nodes = this.NavigationTree.Nodes;
				string prefix = null;
				foreach (string part in path)
				{
					prefix = prefix == null ? part : prefix + "/" + part;
					TreeNode folder = null;
					foreach (TreeNode node in nodes)
					{
						if (node.Tag is HoldingDetail && node.Text == part)
						{
							folder = node;
							break;
						}
					}
					if (folder == null)
					{
						folder = nodes.Add(part);
						folder.Tag = new HoldingDetail(prefix);
					}
					nodes = folder.Nodes;
				}
				TreeNode itemNode = nodes.Add(holding.title);
				itemNode.Tag = holding;
				count++;
			}
			this.NavigationTree.EndUpdate();
			this.StatusLabel.Text = count + " items";
		}

		/// <summary>
		/// The item action of the details view's rows: the row's item shows in the name box.
		/// </summary>
		private void ShowItemName(Holding holding, DataModel model)
		{
			this.NameBox.Text = holding.title;
		}

		/// <summary>
		/// The buttons that pick items by the key they are listed under: ToolButton2 key 0, and
		/// so on.
		/// </summary>
		private ToolStripButton[] KeyButtons()
		{
			return new ToolStripButton[] { this.ToolButton2, this.ToolButton3, this.ToolButton4, this.ToolButton5, this.ToolButton6, this.ToolButton7, this.ToolButton8, this.ToolButton9, this.ToolButton10, this.ToolButton11, this.ToolButton12, this.ToolButton13, this.ToolButton14, this.ToolButton15 };
		}

		/// <summary>
		/// True when a controller of the tune defines the item under a key the buttons let
		/// through: any key in expert mode, else a set one, and only checked ones when any is
		/// checked.
		/// </summary>
		private bool IsListed(Holding holding)
		{
			List<int> checkedKeys = new List<int>();
			ToolStripButton[] keyButtons = this.KeyButtons();
			for (int key = 0; key < keyButtons.Length; key++)
			{
				if (keyButtons[key].Checked)
				{
					checkedKeys.Add(key);
				}
			}
			foreach (ItemPair pair in this.DetailsView.GetPrimaryItems().ilist_0)
			{
				foreach (DataModel model in new DataModel[] { pair.master, pair.slave })
				{
					int key;
					bool set;
					if (model != null && EditorUtilities.FindDefinitionKey(model, holding.id, out key, out set) && (set || this.ExpertModeButton.Checked) && (checkedKeys.Count == 0 || checkedKeys.Contains(key)))
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
