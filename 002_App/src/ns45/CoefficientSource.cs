using ns3;
using ns60;

namespace ns45
{
	/// <summary>
	/// A table of several slices picked by one selector (class2541_2): the slices follow each
	/// other in memory, each laid out as the table's definition says.
	/// </summary>
	internal class CoefficientSource : DataSource
	{
		internal Class2541 class2541_2 = new Class2541();

		/// <summary>
		/// The definition of the slice at the index (from 0).
		/// </summary>
		internal DataSource method_4(int index)
		{
			DataSource slice = (DataSource)this.MemberwiseClone();
			slice.uint_0 = this.uint_0 + (uint)(index * this.int_1 * this.int_2 * this.int_3);
			return slice;
		}

		/// <summary>
		/// The value of the slice at column x and row y (from 1), in the table's unit.
		/// </summary>
		internal Amount method_2(Device device, int x, int y, int index)
		{
			return new Amount(this.method_4(index).method_0(device, y - 1, x - 1), EditorUtilities.GetUnitBySymbol(this.string_0));
		}

		/// <summary>
		/// Stores the value (converted into the table's unit) at column x and row y (from 1) of
		/// the slice; quiet is for windows that write several cells at once.
		/// </summary>
		internal void method_3(Device device, int x, int y, ISeriesItem value, int index, bool quiet)
		{
			double number = value.imethod_1() == null ? value.imethod_0() : value.imethod_2(EditorUtilities.GetUnitBySymbol(this.string_0));
			this.method_4(index).method_1(device, y - 1, x - 1, number);
		}
	}
}
