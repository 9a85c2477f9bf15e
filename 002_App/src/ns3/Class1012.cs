using System;
using ns11;

namespace ns3
{
	/// <summary>
	/// One axis of a table: its values (values), shown as the grid's header row or column, and
	/// whether they can be edited there (isEditable).
	/// </summary>
	internal sealed class Class1013<T>
	{
		internal T[] values;

		internal bool isEditable;

		public Class1013(T[] values)
		{
			this.values = values;
		}
	}

	/// <summary>
	/// A table as the grid shows it: row axis (rowAxis), column axis (columnAxis), its
	/// cells [row, column] and the unit they are shown in.
	/// </summary>
	internal class Class1012
	{
		internal Class1013<object> rowAxis;

		internal Class1013<object> columnAxis;

		internal object[,] cells;

		internal IAxisValue iaxisValue_0;

		public Class1012(object[] rows, object[] columns, object[,] cells, IAxisValue unit)
		{
			this.rowAxis = new Class1013<object>(rows);
			this.columnAxis = new Class1013<object>(columns);
			this.cells = cells;
			this.iaxisValue_0 = unit;
		}

		/// <summary>
		/// Whether another table can be compared with this one cell by cell: it has the same
		/// number of rows and columns.
		/// </summary>
		internal virtual bool HasSameSize(Class1012 other)
		{
			return other != null && other.cells.GetLength(0) == this.cells.GetLength(0) && other.cells.GetLength(1) == this.cells.GetLength(1);
		}
	}

	/// <summary>
	/// A computed table: cells of type TValue [row, column] over a row axis and a column axis of
	/// type TAxis.
	/// </summary>
	internal sealed class Calculation<TValue, TAxis>
	{
		internal readonly Class1013<TAxis> rowAxis;

		internal readonly Class1013<TAxis> columnAxis;

		internal readonly TValue[,] cells;

		public Calculation(TAxis[] rows, TAxis[] columns, TValue[,] cells)
		{
			this.rowAxis = new Class1013<TAxis>(rows);
			this.columnAxis = new Class1013<TAxis>(columns);
			this.cells = cells;
		}

		/// <summary>
		/// The table as the grid shows it; its unit is that of its first cell when the cells are
		/// amounts.
		/// </summary>
		internal Class1012 ToGridTable()
		{
			object[] rows = Array.ConvertAll(this.rowAxis.values, v => (object)v);
			object[] columns = Array.ConvertAll(this.columnAxis.values, v => (object)v);
			object[,] cells = new object[this.cells.GetLength(0), this.cells.GetLength(1)];
			for (int i = 0; i < cells.GetLength(0); i++)
			{
				for (int j = 0; j < cells.GetLength(1); j++)
				{
					cells[i, j] = this.cells[i, j];
				}
			}
			IAxisValue unit = (cells.Length != 0 && cells[0, 0] is Amount amount) ? amount.GetUnit() : null;
			Class1012 table = new Class1012(rows, columns, cells, unit);
			table.rowAxis.isEditable = this.rowAxis.isEditable;
			table.columnAxis.isEditable = this.columnAxis.isEditable;
			return table;
		}

		/// <summary>
		/// The grid takes a computed table as it shows it (ToGridTable).
		/// </summary>
		public static implicit operator Class1012(Calculation<TValue, TAxis> calculation)
		{
			return calculation?.ToGridTable();
		}

		/// <summary>
		/// Whether another table can be compared with this one cell by cell (the same number of
		/// rows and columns).
		/// </summary>
		internal bool HasSameSize(Calculation<TValue, TAxis> other)
		{
			return other != null && other.cells.GetLength(0) == this.cells.GetLength(0) && other.cells.GetLength(1) == this.cells.GetLength(1);
		}

		/// <summary>
		/// This table less factor times the other, cell by cell, each cell in this one's unit;
		/// the axes are this table's.
		/// </summary>
		internal Calculation<TValue, TAxis> Subtract(Calculation<TValue, TAxis> other, int factor)
		{
			TValue[,] cells = new TValue[this.cells.GetLength(0), this.cells.GetLength(1)];
			for (int i = 0; i < cells.GetLength(0); i++)
			{
				for (int j = 0; j < cells.GetLength(1); j++)
				{
					object own = this.cells[i, j];
					object theirs = other.cells[i, j];
					double value = Number(own, null) - factor * Number(theirs, own is Amount mine ? mine.GetUnit() : null);
					cells[i, j] = (TValue)(own is Amount amount ? new Amount(value, amount.GetUnit()) : (object)value);
				}
			}
			Calculation<TValue, TAxis> result = new Calculation<TValue, TAxis>(this.rowAxis.values, this.columnAxis.values, cells);
			result.rowAxis.isEditable = this.rowAxis.isEditable;
			result.columnAxis.isEditable = this.columnAxis.isEditable;
			return result;
		}

		/// <summary>
		/// True when the other table has this one's size and the same value in every cell
		/// (in this one's units); a missing table is never equal.
		/// </summary>
		internal bool ValueEquals(Calculation<TValue, TAxis> other)
		{
			if (!this.HasSameSize(other))
			{
				return false;
			}
			for (int i = 0; i < this.cells.GetLength(0); i++)
			{
				for (int j = 0; j < this.cells.GetLength(1); j++)
				{
					object own = this.cells[i, j];
					if (Math.Abs(Number(own, null) - Number(other.cells[i, j], own is Amount mine ? mine.GetUnit() : null)) > 1E-09)
					{
						return false;
					}
				}
			}
			return true;
		}

		private static double Number(object cell, IAxisValue unit)
		{
			if (cell is Amount amount)
			{
				return unit != null && amount.GetUnit() != null ? amount.GetValueIn(unit) : amount.GetValue();
			}
			return Convert.ToDouble(cell, System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// A value with its unit, of any quantity.
	/// </summary>
	internal readonly struct Amount : ISeriesItem
	{
		private readonly double value;

		private readonly IAxisValue unit;

		public Amount(double value, IAxisValue unit)
		{
			this.value = value;
			this.unit = unit;
		}

		/// <summary>
		/// The value in its own unit.
		/// </summary>
		public double GetValue()
		{
			return this.value;
		}

		public IAxisValue GetUnit()
		{
			return this.unit;
		}

		/// <summary>
		/// The value converted into the given unit of the same quantity.
		/// </summary>
		public double GetValueIn(IAxisValue target)
		{
			return target == this.unit ? this.value : target.FromBase(this.unit.ToBase(this.value));
		}

		/// <summary>
		/// The same amount in the given unit.
		/// </summary>
		internal Amount ConvertTo(IAxisValue target)
		{
			return new Amount(this.GetValueIn(target), target);
		}

		/// <summary>
		/// True when the value differs from the other (compared in this one's unit); a missing
		/// other differs.
		/// </summary>
		internal static bool Differs(Amount amount, ISeriesItem other)
		{
			if (other == null)
			{
				return true;
			}
			double theirs = amount.unit != null && other.GetUnit() != null ? other.GetValueIn(amount.unit) : other.GetValue();
			return Math.Abs(amount.value - theirs) > 1E-09;
		}

		public override string ToString()
		{
			return this.value.ToString();
		}
	}

	/// <summary>
	/// How a table's values are shown: their unit (GetUnit) and number of decimals (decimals).
	/// </summary>
	internal readonly struct CalcResult
	{
		private readonly IAxisValue unit;

		internal readonly byte decimals;

		public CalcResult(IAxisValue unit, byte decimals)
		{
			this.unit = unit;
			this.decimals = decimals;
		}

		internal IAxisValue GetUnit()
		{
			return this.unit;
		}

		/// <summary>
		/// True when both give the same unit and decimals.
		/// </summary>
		internal bool __n64bee2ee77db68a2dda1ab0f(CalcResult other)
		{
			return other.unit == this.unit && other.decimals == this.decimals;
		}

		/// <summary>
		/// The decimals to show a value in the given unit with: this result's own for its unit,
		/// else -1 (none chosen).
		/// </summary>
		internal int GetDecimals(IAxisValue other)
		{
			return other == this.unit ? this.decimals : -1;
		}
	}

	/// <summary>
	/// An action a table window asks of its grid; const_0 brings the grid's selection into view.
	/// </summary>
	internal enum ViewAction
	{
		const_0
	}
}
