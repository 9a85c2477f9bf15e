using ns15;
using ns60;
using ns7;

namespace ns2
{
	internal sealed partial class SessionItemsForm
	{
		/// <summary>
		/// One row per favorite item and controller of the tune that defines it, in the order the
		/// favorites were added, each compared with its counterpart in the target.
		/// </summary>
		private void RebuildItems()
		{
			EditorUtilities.ClearFavoriteRows(this);
			int top = 0;
			foreach (int id in EditorUtilities.GetDisplaySettings().favorites)
			{
				Holding holding = EditorUtilities.FindItem(id);
				if (holding == null)
				{
					continue;
				}
				foreach (ItemPair pair in this.project.ilist_0)
				{
					foreach (DataModel model in new DataModel[] { pair.master, pair.slave })
					{
						if (model == null)
						{
							continue;
						}
						System.Windows.Forms.Control row = EditorUtilities.CreateItemRow(holding, model, this.mode, EditorUtilities.FindMatchingModel(model, this.target));
						if (row == null)
						{
							continue;
						}
						row.Top = top;
						row.Width = this.panel.ClientSize.Width;
						row.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
						this.panel.Controls.Add(row);
						top = row.Bottom + 3;
					}
				}
			}
		}
	}
}
