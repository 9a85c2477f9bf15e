using ns9;

namespace ns63
{
	/// <summary>
	/// A plain number: the unit of values that have none.
	/// </summary>
	internal readonly struct Struct143
	{
		internal static readonly Convention<Struct143> plainNumber = new Convention<Struct143>("Number", "", 1.0, 0.0);
	}
}
