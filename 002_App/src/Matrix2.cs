/*
 * Compares, subtracts and converts grids of Quantity cells that carry row and column indexes.
 * Subtract first checks IsEquivalentTo, then takes the difference cell by cell and merges both
 * indexes. ToObjectMatrix rebuilds the grid with object-typed indexes, copying the labels, error
 * codes, items and frozen flag.
 */
using System;

internal sealed partial class Matrix2<T0, T1> : IndexedGrid<T0, T1, Quantity>
{
    public override bool IsEquivalentTo(IndexedGrid<T0, T1, Quantity> other)
    {
        if (other == null)
        {
            throw new ArgumentNullException();
        }

        // Grids match only when their upper bounds are equal in both dimensions; this check runs
        // before cell [0,0] is read, and that read requires at least one cell.
        if (Cells.GetUpperBound(0) != other.Cells.GetUpperBound(0) || Cells.GetUpperBound(1) != other.Cells.GetUpperBound(1))
        {
            return false;
        }

        // Only the unit resource of cell [0,0] is compared: both null counts as matching, while
        // exactly one null does not.
        var unitResource = Cells[0, 0].GetUnit().GetNamedResource();
        var otherUnitResource = other.Cells[0, 0].GetUnit().GetNamedResource();
        if ((unitResource == null && otherUnitResource != null) || (unitResource != null && otherUnitResource == null))
        {
            return false;
        }
        else if (unitResource != null && !unitResource.Equals(otherUnitResource))
        {
            return false;
        }
        else if (!ColumnIndex.HasSameElements(other.ColumnIndex) || !RowIndex.HasSameElements(other.RowIndex))
        {
            return false;
        }

        return true;
    }

    public Matrix2<T0, T1> Subtract(Matrix2<T0, T1> b, int offset)
    {
        if (!IsEquivalentTo(b))
        {
            throw new ArgumentException();
        }

        // Each upper bound is one less than the length, so a 3 by 4 grid (bounds 2 and 3) gives a
        // new 3 by 4 result.
        Matrix2<T0, T1> result = new Matrix2<T0, T1>(Cells.GetUpperBound(0) + 1, Cells.GetUpperBound(1) + 1);
        for (int row = 0; row <= Cells.GetUpperBound(0); row++)
        {
            for (int column = 0; column <= Cells.GetUpperBound(1); column++)
            {
                result.Cells[row, column] = Cells[row, column] - b.Cells[row, column];
            }
        }

        // Index items are copied element by element, so the result's index arrays must be at least
        // as long as those returned by Subtract.
        var columns = ColumnIndex.Subtract(b.ColumnIndex, offset);
        for (int i = 0; i < columns.items.Length; i++)
        {
            result.ColumnIndex.items[i] = columns.items[i];
        }

        var data = RowIndex.Subtract(b.RowIndex, offset);
        for (int i = 0; i < data.items.Length; i++)
        {
            result.RowIndex.items[i] = data.items[i];
        }

        return result;
    }

    public Matrix2<object, object> ToObjectMatrix()
    {
        Matrix2<object, object> result = new Matrix2<object, object>(Cells);
        result.RowIndex.label = RowIndex.label;
        result.RowIndex.errorCode = RowIndex.errorCode;
        for (int i = 0; i < RowIndex.items.Length; i++)
        {
            result.RowIndex.items[i] = RowIndex.items[i];
        }

        result.ColumnIndex.label = ColumnIndex.label;
        result.ColumnIndex.errorCode = ColumnIndex.errorCode;
        for (int i = 0; i < ColumnIndex.items.Length; i++)
        {
            result.ColumnIndex.items[i] = ColumnIndex.items[i];
        }

        result.IsFrozen = IsFrozen;
        return result;
    }
}
