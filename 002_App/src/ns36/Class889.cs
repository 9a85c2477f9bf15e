namespace ns36
{
	/// <summary>
	/// The level of a log event, ordered by its number; all is the lowest, the level
	/// every event reaches.
	/// </summary>
	internal sealed class Class889
	{
		internal static readonly Class889 all = new Class889(0, "All");

		internal readonly int number;

		private readonly string name;

		private Class889(int number, string name)
		{
			this.number = number;
			this.name = name;
		}

		/// <summary>
		/// The level of the number; numbers without a named level get one of their own.
		/// </summary>
		internal static Class889 FromNumber(int number)
		{
			return number == all.number ? all : new Class889(number, number.ToString());
		}

		public override string ToString()
		{
			return this.name;
		}
	}
}
