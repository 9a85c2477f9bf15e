using System;
using ns11;

namespace ns3
{
	/// <summary>
	/// One axis of a table: its values (gparam_0), shown as the grid's header row or column, and
	/// whether they can be edited there (bool_0).
	/// </summary>
	internal sealed class Class1013<T>
	{
		internal T[] gparam_0;

		internal bool bool_0;

		public Class1013(T[] values)
		{
			this.gparam_0 = values;
		}
	}

	/// <summary>
	/// A table as the grid shows it: row axis (class1013_0), column axis (class1013_1), its
	/// cells [row, column] and the unit they are shown in.
	/// </summary>
	internal class Class1012
	{
		internal Class1013<object> class1013_0;

		internal Class1013<object> class1013_1;

		internal object[,] gparam_0;

		internal IAxisValue iaxisValue_0;

		public Class1012(object[] rows, object[] columns, object[,] cells, IAxisValue unit)
		{
			this.class1013_0 = new Class1013<object>(rows);
			this.class1013_1 = new Class1013<object>(columns);
			this.gparam_0 = cells;
			this.iaxisValue_0 = unit;
		}

		/// <summary>
		/// Whether another table can be compared with this one cell by cell: it has the same
		/// number of rows and columns.
		/// </summary>
		internal virtual bool vmethod_0(Class1012 other)
		{
			return other != null && other.gparam_0.GetLength(0) == this.gparam_0.GetLength(0) && other.gparam_0.GetLength(1) == this.gparam_0.GetLength(1);
		}
	}

	/// <summary>
	/// A computed table: cells of type TValue [row, column] over a row axis and a column axis of
	/// type TAxis.
	/// </summary>
	internal sealed class Calculation<TValue, TAxis>
	{
		internal readonly Class1013<TAxis> class1013_0;

		internal readonly Class1013<TAxis> class1013_1;

		internal readonly TValue[,] gparam_0;

		public Calculation(TAxis[] rows, TAxis[] columns, TValue[,] cells)
		{
			this.class1013_0 = new Class1013<TAxis>(rows);
			this.class1013_1 = new Class1013<TAxis>(columns);
			this.gparam_0 = cells;
		}

		/// <summary>
		/// The table as the grid shows it; its unit is that of its first cell when the cells are
		/// amounts.
		/// </summary>
		internal Class1012 method_1()
		{
			object[] rows = Array.ConvertAll(this.class1013_0.gparam_0, v => (object)v);
			object[] columns = Array.ConvertAll(this.class1013_1.gparam_0, v => (object)v);
			object[,] cells = new object[this.gparam_0.GetLength(0), this.gparam_0.GetLength(1)];
			for (int i = 0; i < cells.GetLength(0); i++)
			{
				for (int j = 0; j < cells.GetLength(1); j++)
				{
					cells[i, j] = this.gparam_0[i, j];
				}
			}
			IAxisValue unit = (cells.Length != 0 && cells[0, 0] is Amount amount) ? amount.imethod_1() : null;
			Class1012 table = new Class1012(rows, columns, cells, unit);
			table.class1013_0.bool_0 = this.class1013_0.bool_0;
			table.class1013_1.bool_0 = this.class1013_1.bool_0;
			return table;
		}

		/// <summary>
		/// The grid takes a computed table as it shows it (method_1).
		/// </summary>
		public static implicit operator Class1012(Calculation<TValue, TAxis> calculation)
		{
			return calculation?.method_1();
		}

		/// <summary>
		/// Whether another table can be compared with this one cell by cell (the same number of
		/// rows and columns).
		/// </summary>
		internal bool vmethod_0(Calculation<TValue, TAxis> other)
		{
			return other != null && other.gparam_0.GetLength(0) == this.gparam_0.GetLength(0) && other.gparam_0.GetLength(1) == this.gparam_0.GetLength(1);
		}

		/// <summary>
		/// This table less factor times the other, cell by cell, each cell in this one's unit;
		/// the axes are this table's.
		/// </summary>
		internal Calculation<TValue, TAxis> vmethod_1(Calculation<TValue, TAxis> other, int factor)
		{
			TValue[,] cells = new TValue[this.gparam_0.GetLength(0), this.gparam_0.GetLength(1)];
			for (int i = 0; i < cells.GetLength(0); i++)
			{
				for (int j = 0; j < cells.GetLength(1); j++)
				{
					object own = this.gparam_0[i, j];
					object theirs = other.gparam_0[i, j];
					double value = Number(own, null) - factor * Number(theirs, own is Amount mine ? mine.imethod_1() : null);
					cells[i, j] = (TValue)(own is Amount amount ? new Amount(value, amount.imethod_1()) : (object)value);
				}
			}
			Calculation<TValue, TAxis> result = new Calculation<TValue, TAxis>(this.class1013_0.gparam_0, this.class1013_1.gparam_0, cells);
			result.class1013_0.bool_0 = this.class1013_0.bool_0;
			result.class1013_1.bool_0 = this.class1013_1.bool_0;
			return result;
		}

		/// <summary>
		/// True when the other table has this one's size and the same value in every cell
		/// (in this one's units); a missing table is never equal.
		/// </summary>
		internal bool ValueEquals(Calculation<TValue, TAxis> other)
		{
			if (!this.vmethod_0(other))
			{
				return false;
			}
			for (int i = 0; i < this.gparam_0.GetLength(0); i++)
			{
				for (int j = 0; j < this.gparam_0.GetLength(1); j++)
				{
					object own = this.gparam_0[i, j];
					if (Math.Abs(Number(own, null) - Number(other.gparam_0[i, j], own is Amount mine ? mine.imethod_1() : null)) > 1E-09)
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
				return unit != null && amount.imethod_1() != null ? amount.imethod_2(unit) : amount.imethod_0();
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
		public double imethod_0()
		{
			return this.value;
		}

		public IAxisValue imethod_1()
		{
			return this.unit;
		}

		/// <summary>
		/// The value converted into the given unit of the same quantity.
		/// </summary>
		public double imethod_2(IAxisValue target)
		{
			return target == this.unit ? this.value : target.FromBase(this.unit.ToBase(this.value));
		}

		/// <summary>
		/// The same amount in the given unit.
		/// </summary>
		internal Amount method_0(IAxisValue target)
		{
			return new Amount(this.imethod_2(target), target);
		}

		/// <summary>
		/// True when the value differs from the other (compared in this one's unit); a missing
		/// other differs.
		/// </summary>
		internal static bool smethod_10(Amount amount, ISeriesItem other)
		{
			if (other == null)
			{
				return true;
			}
			double theirs = amount.unit != null && other.imethod_1() != null ? other.imethod_2(amount.unit) : other.imethod_0();
			return Math.Abs(amount.value - theirs) > 1E-09;
		}

		public override string ToString()
		{
			return this.value.ToString();
		}
	}

	/// <summary>
	/// How a table's values are shown: their unit (method_0) and number of decimals (byte_0).
	/// </summary>
	internal readonly struct CalcResult
	{
		private readonly IAxisValue unit;

		internal readonly byte byte_0;

		public CalcResult(IAxisValue unit, byte decimals)
		{
			this.unit = unit;
			this.byte_0 = decimals;
		}

		internal IAxisValue method_0()
		{
			return this.unit;
		}

		/// <summary>
		/// True when both give the same unit and decimals.
		/// </summary>
		internal bool __n64bee2ee77db68a2dda1ab0f(CalcResult other)
		{
			return other.unit == this.unit && other.byte_0 == this.byte_0;
		}

		/// <summary>
		/// The decimals to show a value in the given unit with: this result's own for its unit,
		/// else -1 (none chosen).
		/// </summary>
		internal int method_1(IAxisValue other)
		{
			return other == this.unit ? this.byte_0 : -1;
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
