using System.Windows.Forms;

namespace ns41
{
	internal sealed partial class Control9
	{
		/// <summary>
		/// The page shown (a category with everything filed below it) and the section last
		/// brought into view, or null.
		/// </summary>
		internal App.Contracts.HoldingDetail ShownPage;

		internal App.Contracts.HoldingDetail SelectedSection;

		/// <summary>
		/// Rows queued for the view's display mode: a mode change reaches the rows a batch at a
		/// time through the timer rather than all at once.
		/// </summary>
		private void ProcessPendingControl(Control control)
		{
			ns26.ItemControl row = control as ns26.ItemControl;
			if (row != null && !row.IsDisposed)
			{
				row.ChangeMode(this.GetDisplayMode());
			}
		}
	}
}
