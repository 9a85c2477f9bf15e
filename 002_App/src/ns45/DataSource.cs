using ns0;
using ns60;

namespace ns45
{
	/// <summary>
	/// The definition of a table item: where its values lie in a controller's memory, how they
	/// are scaled, and its axes. The item database carries it in an EditorRecord; itemId is the
	/// id of the item (Holding) it defines, key the key it is listed under and isKeySet
	/// whether that key is set, formKind the shape that picks its window.
	/// </summary>
	internal partial class DataSource
	{
		internal int itemId;

		internal ushort key;

		internal bool isKeySet;

		internal ItemFormKind formKind;

		/// <summary>
		/// The address of the first value; the values follow row by row.
		/// </summary>
		internal uint address;

		/// <summary>
		/// Rows and columns.
		/// </summary>
		internal int rowCount;

		internal int columnCount;

		/// <summary>
		/// Bytes per value (1, 2 or 4), unsigned, most significant byte first.
		/// </summary>
		internal int valueSize;

		/// <summary>
		/// A value is its stored number times scale plus offset, in the unit unit.
		/// </summary>
		internal double scale = 1.0;

		internal double offset;

		internal string unit = string.Empty;

		/// <summary>
		/// The row axis (one value per row) and the column axis (one per column), with their
		/// units.
		/// </summary>
		internal double[] rowAxis = new double[0];

		internal string rowAxisUnit = string.Empty;

		internal double[] columnAxis = new double[0];

		internal string columnAxisUnit = string.Empty;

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
		internal double GetValue(Device device, int row, int column)
		{
			uint address = this.address + (uint)((row * this.columnCount + column) * this.valueSize);
			ModuleEntry entry = FindEntry(device, address, this.valueSize);
			int start = (int)(address - entry.address);
			uint stored = 0;
			for (int i = 0; i < this.valueSize; i++)
			{
				stored = (stored << 8) | entry.data[start + i];
			}
			return stored * this.scale + this.offset;
		}

		/// <summary>
		/// Stores the value at the row and column, as the nearest number the size holds.
		/// </summary>
		internal void SetValue(Device device, int row, int column, double value)
		{
			uint address = this.address + (uint)((row * this.columnCount + column) * this.valueSize);
			ModuleEntry entry = FindEntry(device, address, this.valueSize);
			int start = (int)(address - entry.address);
			uint stored = (uint)System.Math.Max(0.0, System.Math.Min(System.Math.Pow(2, 8 * this.valueSize) - 1, System.Math.Round((value - this.offset) / this.scale)));
			for (int i = this.valueSize - 1; i >= 0; i--)
			{
				entry.data[start + i] = (byte)stored;
				stored >>= 8;
			}
		}
	}
}
