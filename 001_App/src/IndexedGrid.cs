/*
 * Keeps a two-dimensional cell array together with a row index and a column index sized to its
 * dimensions. Every constructor rejects an empty dimension. IsEquivalentTo checks the shape first,
 * then, for numeric cells, the unit resource of cell [0,0], and then both indexes; it never
 * compares the cell values.
 */
using System;

internal class IndexedGrid<T0, T1, T2>
{
	public readonly Sequence<T0> RowIndex;
	public readonly Sequence<T1> ColumnIndex;

	public readonly T2[,] Cells;

	public bool IsFrozen;

	public IndexedGrid(Sequence<T0> rows, Sequence<T1> columns)
	{
		bool flag = rows == null || columns == null;
		if (flag)
		{
			throw new ArgumentNullException();
		}
		bool flag2 = rows.items.Length < 1 || columns.items.Length < 1;
		if (flag2)
		{
			throw new ArgumentException();
		}
		RowIndex = rows;
		ColumnIndex = columns;
		Cells = new T2[rows.items.Length, columns.items.Length];
	}

	public IndexedGrid(int rowCount, int columnCount)
	{
		bool flag = rowCount < 1 || columnCount < 1;
		if (flag)
		{
			throw new ArgumentException();
		}
		RowIndex = new Sequence<T0>(rowCount);
		ColumnIndex = new Sequence<T1>(columnCount);
		Cells = new T2[rowCount, columnCount];
	}

	public IndexedGrid(T2[,] cells)
	{
		// GetUpperBound returns length minus one, so -1 marks an empty dimension; a 3x4 array
		// yields indexes of lengths 3 and 4.
		bool flag = cells.GetUpperBound(0) < 0 || cells.GetUpperBound(1) < 0;
		if (flag)
		{
			throw new ArgumentException();
		}
		RowIndex = new Sequence<T0>(cells.GetUpperBound(0) + 1);
		ColumnIndex = new Sequence<T1>(cells.GetUpperBound(1) + 1);
		// The array is kept by reference, so later writes by the caller show up in the grid.
		Cells = cells;
	}

	public virtual bool IsEquivalentTo(IndexedGrid<T0, T1, T2> other)
	{
		bool result;
		bool flag = other == null;
		if (flag)
		{
			throw new ArgumentNullException();
		}
		bool flag2 = Cells.GetUpperBound(0) != other.Cells.GetUpperBound(0) || Cells.GetUpperBound(1) != other.Cells.GetUpperBound(1);
		if (flag2)
		{
			result = false;
		}
		else
		{
			bool flag3 = typeof(T2) == typeof(NumericItem);
			if (flag3)
			{
				// Only cell [0,0] of each grid is read, and the two unit resources must both be
				// null or be equal.
				object handler = ((NumericItem)(object)Cells[0, 0]).GetUnit().GetNamedResource();
				object handler2 = ((NumericItem)(object)other.Cells[0, 0]).GetUnit().GetNamedResource();
				bool flag4 = (handler == null && handler2 != null) || (handler != null && handler2 == null);
				if (flag4)
				{
					return false;
				}
				bool flag5 = handler != null && !handler.Equals(handler2);
				if (flag5)
				{
					return false;
				}
			}
			bool flag6 = !ColumnIndex.HasSameElements(other.ColumnIndex) || !RowIndex.HasSameElements(other.RowIndex);
			if (flag6)
			{
				result = false;
			}
			else
			{
				result = true;
			}
		}
		return result;
	}
}
