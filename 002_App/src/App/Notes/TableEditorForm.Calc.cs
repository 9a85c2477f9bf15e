using C1.Win.C1FlexGrid;

namespace App.Notes
{
	internal sealed partial class TableEditorForm
	{
		/// <summary>
		/// After an edit: the status shows the airflow's unit and how many cells differ from the
		/// tune.
		/// </summary>
		private void ShowChangedCount(C1FlexGrid grid, int c1, int r1, int c2, int r2)
		{
			int count = 0;
			foreach (bool changed in this.TableGrid.GetChangedCells())
			{
				count += changed ? 1 : 0;
			}
			this.StatusLabel.Text = "g/s, " + count + " changed";
		}
	}
}
