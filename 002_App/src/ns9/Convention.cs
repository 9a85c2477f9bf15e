using ns11;

namespace ns9
{
	/// <summary>
	/// A unit of the quantity T. A value v in it is v * factor + offset in the quantity's base
	/// unit; shown by its symbol.
	/// </summary>
	internal sealed class Convention<T> : IAxisValue
	{
		private readonly string name;

		private readonly string symbol;

		private readonly double factor;

		private readonly double offset;

		public Convention(string name, string symbol, double factor, double offset)
		{
			this.name = name;
			this.symbol = symbol;
			this.factor = factor;
			this.offset = offset;
		}

		public string GetName()
		{
			return this.name;
		}

		public string GetSymbol()
		{
			return this.symbol;
		}

		public ItemGroup GetQuantity()
		{
			return ns60.EditorUtilities.FindUnitGroup(this);
		}

		public double ToBase(double value)
		{
			return value * this.factor + this.offset;
		}

		public double FromBase(double value)
		{
			return (value - this.offset) / this.factor;
		}

		public override string ToString()
		{
			return this.symbol;
		}
	}
}
