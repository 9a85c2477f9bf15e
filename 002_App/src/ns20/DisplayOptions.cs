using System.Windows.Forms;

namespace ns20
{
	/// <summary>
	/// The settings page of the calibration details: the tune's stored text settings, one line
	/// each (key, value), read only.
	/// </summary>
	internal sealed class DisplayOptions : ListView
	{
		public DisplayOptions()
		{
			View = View.Details;
			FullRowSelect = true;
			HeaderStyle = ColumnHeaderStyle.Nonclickable;
			Columns.Add("Setting", 120);
			Columns.Add("Value", 240);
		}
	}
}
