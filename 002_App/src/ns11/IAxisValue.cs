namespace ns11
{
	/// <summary>
	/// A unit a value can be shown in: its name, its symbol (also its ToString) and how a value in
	/// it converts to and from its quantity's base unit.
	/// </summary>
	internal interface IAxisValue
	{
		/// <summary>
		/// The unit's name, e.g. "Kilopascals".
		/// </summary>
		string GetName();

		/// <summary>
		/// The unit's symbol, e.g. "kPa".
		/// </summary>
		string GetSymbol();

		/// <summary>
		/// The quantity the unit belongs to (its other units), or null for a unit of its own.
		/// </summary>
		ItemGroup GetQuantity();

		double ToBase(double value);

		double FromBase(double value);
	}
}
