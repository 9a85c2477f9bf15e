namespace ns46
{
	/// <summary>
	/// A pair of tables the torque inverse window offers: a torque table (torqueTableId) and the table
	/// that inverts it (inverseTableId), shown by name.
	/// </summary>
	internal sealed class SelectionEntry
	{
		internal readonly string name;

		internal readonly int torqueTableId;

		internal readonly int inverseTableId;

		public SelectionEntry(string name, int torqueTable, int inverseTable)
		{
			this.name = name;
			this.torqueTableId = torqueTable;
			this.inverseTableId = inverseTable;
		}
	}
}
