using ns3;
using ns60;

namespace ns45
{
	/// <summary>
	/// A table of slices picked by two selectors (class2541_2, secondSelector): for each value of
	/// the first, one slice for each value of the second, following each other in memory.
	/// </summary>
	internal sealed class ValueTable : CoefficientSource
	{
		internal Class2541 secondSelector = new Class2541();

		/// <summary>
		/// The index of the slice for the two selectors' indexes.
		/// </summary>
		private int SliceIndex(int first, int second)
		{
			return first * this.secondSelector.values.Length + second;
		}

		internal Amount GetSliceValue(Device device, int x, int y, int first, int second)
		{
			return this.GetSliceValue(device, x, y, this.SliceIndex(first, second));
		}

		internal void SetSliceValue(Device device, int x, int y, ISeriesItem value, int first, int second, bool quiet)
		{
			this.SetSliceValue(device, x, y, value, this.SliceIndex(first, second), quiet);
		}
	}
}
