using System;
using System.Collections.Generic;

namespace ns26
{
	internal sealed partial class FlagEntryD
	{
		/// <summary>
		/// How the grid's rows depend on each other; after an edit, const_7, const_8, const_9,
		/// const_11, const_15 and const_16 fill the whole grid anew, the others only the cell.
		/// </summary>
		internal enum GridRowState
		{
			const_0,
			const_1,
			const_2,
			const_3,
			const_4,
			const_5,
			const_6,
			const_7,
			const_8,
			const_9,
			const_10,
			const_11,
			const_12,
			const_13,
			const_14,
			const_15,
			const_16
		}

		/// <summary>
		/// A column of the grid: its caption (Caption) and width (Width), the bytes of its value
		/// in a row (ByteCount, unsigned, most significant first), the scale of the stored number
		/// (Scale) and, for a column of named settings, the names by stored number
		/// (SettingNames, else null); DataType is the type of the values shown.
		/// </summary>
		internal sealed class GridColumn
		{
			internal string Caption = string.Empty;

			internal int Width = 60;

			internal int ByteCount = 1;

			internal double Scale = 1.0;

			internal Dictionary<uint, string> SettingNames;

			internal Type DataType
			{
				get
				{
					return this.SettingNames != null ? typeof(uint) : typeof(double);
				}
			}
		}

		/// <summary>
		/// A row of the grid as read from the tune: its index (Index) and a value per column
		/// (Values: the number shown, or the stored number of a named setting).
		/// </summary>
		internal sealed class GridRow
		{
			internal int Index;

			internal object[] Values;
		}

		/// <summary>
		/// The item's title and the category it is filed under (names from the top down,
		/// separated by '/').
		/// </summary>
		internal string Title = string.Empty;

		internal string Category = string.Empty;

		/// <summary>
		/// Where the rows lie (Address, one after another, each its columns' values in order),
		/// how many there are (RowCount), whether they are shown only (IsReadOnly) and how they depend
		/// on each other (RowState).
		/// </summary>
		internal uint Address;

		internal int RowCount;

		internal bool IsReadOnly;

		internal GridRowState RowState;

		internal readonly List<GridColumn> Columns = new List<GridColumn>();
	}
}
