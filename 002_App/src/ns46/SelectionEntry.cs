namespace ns46
{
	/// <summary>
	/// A pair of tables the torque inverse window offers: a torque table (int_0) and the table
	/// that inverts it (int_1), shown by string_0.
	/// </summary>
	internal sealed class SelectionEntry
	{
		internal readonly string string_0;

		internal readonly int int_0;

		internal readonly int int_1;

		public SelectionEntry(string name, int torqueTable, int inverseTable)
		{
			this.string_0 = name;
			this.int_0 = torqueTable;
			this.int_1 = inverseTable;
		}
	}
}
