using ns11;

namespace ns3
{
	/// <summary>
	/// A number with its unit, as the table windows take a value (Amount is one).
	/// </summary>
	internal interface ISeriesItem
	{
		/// <summary>
		/// The value in its own unit.
		/// </summary>
		double GetValue();

		IAxisValue GetUnit();

		/// <summary>
		/// The value converted into the given unit of the same quantity.
		/// </summary>
		double GetValueIn(IAxisValue target);
	}
}
