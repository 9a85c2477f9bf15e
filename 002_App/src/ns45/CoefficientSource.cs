using ns3;
using ns60;

namespace ns45
{
	/// <summary>
	/// A table of several slices picked by one selector (selector): the slices follow each
	/// other in memory, each laid out as the table's definition says.
	/// </summary>
	internal class CoefficientSource : DataSource
	{
		internal Class2541 selector = new Class2541();

		/// <summary>
		/// The definition of the slice at the index (from 0).
		/// </summary>
		internal DataSource GetSlice(int index)
		{
			DataSource slice = (DataSource)this.MemberwiseClone();
			slice.address = this.address + (uint)(index * this.rowCount * this.columnCount * this.valueSize);
			return slice;
		}

		/// <summary>
		/// The value of the slice at column x and row y (from 1), in the table's unit.
		/// </summary>
		internal Amount GetSliceValue(Device device, int x, int y, int index)
		{
			return new Amount(this.GetSlice(index).GetValue(device, y - 1, x - 1), EditorUtilities.GetUnitBySymbol(this.unit));
		}

		/// <summary>
		/// Stores the value (converted into the table's unit) at column x and row y (from 1) of
		/// the slice; quiet is for windows that write several cells at once.
		/// </summary>
		internal void SetSliceValue(Device device, int x, int y, ISeriesItem value, int index, bool quiet)
		{
			double number = value.GetUnit() == null ? value.GetValue() : value.GetValueIn(EditorUtilities.GetUnitBySymbol(this.unit));
			this.GetSlice(index).SetValue(device, y - 1, x - 1, number);
		}
	}
}
