namespace ns45
{
	/// <summary>
	/// A quantity a table's slices are picked by, known by its name (name).
	/// </summary>
	internal sealed class Class818
	{
		internal readonly string name;

		public Class818(string name)
		{
			this.name = name;
		}
	}

	/// <summary>
	/// The quantity of a selector no known one was given for.
	/// </summary>
	internal static class DefaultSource
	{
		internal static readonly Class818 unknown = new Class818(string.Empty);
	}

	/// <summary>
	/// A selector of a table's slices: its quantity (quantity) or else its own name
	/// (name), and a value for each slice (values) in its unit (unit).
	/// </summary>
	internal sealed class Class2541
	{
		internal Class818 quantity = DefaultSource.unknown;

		internal string name = string.Empty;

		internal double[] values = new double[0];

		internal string unit = string.Empty;
	}
}
