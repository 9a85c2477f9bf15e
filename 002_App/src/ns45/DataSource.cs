using ns0;
using ns60;

namespace ns45
{
	/// <summary>
	/// The definition of a table item: where its values lie in a controller's memory, how they
	/// are scaled, and its axes. The item database carries it in an EditorRecord; int_0 is the
	/// id of the item (Holding) it defines, ushort_0 the key it is listed under and bool_0
	/// whether that key is set, enum116_0 the shape that picks its window.
	/// </summary>
	internal partial class DataSource
	{
		internal int int_0;

		internal ushort ushort_0;

		internal bool bool_0;

		internal ItemFormKind enum116_0;

		/// <summary>
		/// The address of the first value; the values follow row by row.
		/// </summary>
		internal uint uint_0;

		/// <summary>
		/// Rows and columns.
		/// </summary>
		internal int int_1;

		internal int int_2;

		/// <summary>
		/// Bytes per value (1, 2 or 4), unsigned, most significant byte first.
		/// </summary>
		internal int int_3;

		/// <summary>
		/// A value is its stored number times double_0 plus double_1, in the unit string_0.
		/// </summary>
		internal double double_0 = 1.0;

		internal double double_1;

		internal string string_0 = string.Empty;

		/// <summary>
		/// The row axis (one value per row) and the column axis (one per column), with their
		/// units.
		/// </summary>
		internal double[] double_2 = new double[0];

		internal string string_1 = string.Empty;

		internal double[] double_3 = new double[0];

		internal string string_2 = string.Empty;

		/// <summary>
		/// The segment that holds the size bytes at the address.
		/// </summary>
		private static ModuleEntry FindEntry(Device device, uint address, int size)
		{
			foreach (ModuleEntry entry in device.ilist_0)
			{
				if (address >= entry.address && address + (uint)size <= entry.address + (uint)entry.data.Length)
				{
					return entry;
				}
			}
			throw new System.ArgumentOutOfRangeException();
		}

		/// <summary>
		/// The value at the row and column (from 0) in the controller's memory.
		/// </summary>
		internal double method_0(Device device, int row, int column)
		{
			uint address = this.uint_0 + (uint)((row * this.int_2 + column) * this.int_3);
			ModuleEntry entry = FindEntry(device, address, this.int_3);
			int start = (int)(address - entry.address);
			uint stored = 0;
			for (int i = 0; i < this.int_3; i++)
			{
				stored = (stored << 8) | entry.data[start + i];
			}
			return stored * this.double_0 + this.double_1;
		}

		/// <summary>
		/// Stores the value at the row and column, as the nearest number the size holds.
		/// </summary>
		internal void method_1(Device device, int row, int column, double value)
		{
			uint address = this.uint_0 + (uint)((row * this.int_2 + column) * this.int_3);
			ModuleEntry entry = FindEntry(device, address, this.int_3);
			int start = (int)(address - entry.address);
			uint stored = (uint)System.Math.Max(0.0, System.Math.Min(System.Math.Pow(2, 8 * this.int_3) - 1, System.Math.Round((value - this.double_1) / this.double_0)));
			for (int i = this.int_3 - 1; i >= 0; i--)
			{
				entry.data[start + i] = (byte)stored;
				stored >>= 8;
			}
		}
	}
}
