using System.Windows.Forms;
using ns15;
using ns20;
using ns37;

namespace ns60
{
	/// <summary>
	/// The vehicle information panel's part (ns20.Control1): its grid, the item an operating
	/// system's entry points at, and the security key.
	/// </summary>
	internal static partial class EditorUtilities
	{
		internal static void InitializeVehicleInfoPanel(Control1 panel)
		{
			panel.InfoGrid = new DataGridView();
			panel.LabelColumn = NewLogColumn("", 110);
			panel.ValueColumn = NewLogColumn("", 220);
			panel.IdColumn = NewLogColumn("", 90);
			panel.CvnColumn = NewLogColumn("", 130);
			panel.CalIdColumn = NewLogColumn("", 90);
			panel.SuspendLayout();
			panel.InfoGrid.Dock = DockStyle.Fill;
			panel.InfoGrid.ReadOnly = true;
			panel.InfoGrid.AllowUserToAddRows = false;
			panel.InfoGrid.AllowUserToDeleteRows = false;
			panel.InfoGrid.RowHeadersVisible = false;
			panel.InfoGrid.ColumnHeadersVisible = false;
			panel.InfoGrid.Columns.AddRange(new DataGridViewColumn[] { panel.LabelColumn, panel.ValueColumn, panel.IdColumn, panel.CvnColumn, panel.CalIdColumn });
			panel.Controls.Add(panel.InfoGrid);
			panel.Size = new System.Drawing.Size(640, 220);
			panel.ResumeLayout(false);
		}

		/// <summary>
		/// The item an operating system's entry names: the command key of its first entry.
		/// </summary>
		internal static int GetOperatingSystemItemId(string os)
		{
			long number = ParseOperatingSystemNumber(os);
			return LookupTable.ParseCommandKey(LookupTable.entries.Find(entry => entry.operatingSystemNumber == number).fields[0]);
		}

		/// <summary>
		/// Shows the security key the controller reports beside its label.
		/// </summary>
		internal static void ShowSecurityKey(Control1 panel)
		{
			panel.InfoGrid[1, 5].Value = EcuProtocolFactory.Create(panel.Vehicle.GetItemKind()).method_24().ReadIdentifiers(panel.Vehicle.ilist_0)[InfoKey.flag_4];
		}
	}
}
