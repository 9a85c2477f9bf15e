using System.Collections.Generic;

namespace ns11
{
	/// <summary>
	/// A quantity and the units it can be shown in; shown by its name.
	/// </summary>
	internal sealed class ItemGroup
	{
		private readonly string name;

		private readonly IList<IAxisValue> units;

		public ItemGroup(string name, params IAxisValue[] units)
		{
			this.name = name;
			this.units = units;
		}

		internal IList<IAxisValue> GetUnits()
		{
			return this.units;
		}

		public override string ToString()
		{
			return this.name;
		}
	}
}
