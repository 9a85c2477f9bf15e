internal sealed partial class MatrixModel<TRow, TColumn> : MatrixBase<TRow, TColumn, Quantity> {
    /// <summary>
    /// Two matrices are compatible when both dimensions have the same upper bound, the units of
    /// their [0, 0] cells agree (both null counts as agreement), and the column and row vectors
    /// report Matches; a null argument throws instead of returning false.
    /// </summary>
    public override bool IsCompatibleWith(MatrixBase<TRow, TColumn, Quantity> other) {
        if (other == null) {
            throw new System.ArgumentNullException();
        }
        if (cells.GetUpperBound(0) != other.cells.GetUpperBound(0) || cells.GetUpperBound(1) != other.cells.GetUpperBound(1)) {
            return false;
        }
        // Only cell [0, 0] is inspected for the unit, so the other cells are not checked here.
        Unit unit = cells[0, 0].GetUnitDefinition().GetUnit();
        Unit otherUnit = other.cells[0, 0].GetUnitDefinition().GetUnit();
        // This rejects the case where exactly one side has a unit, which also keeps unit.Equals
        // below from running on a null receiver.
        if (unit == null && otherUnit != null || unit != null && otherUnit == null) {
            return false;
        }
        if (unit != null && !unit.Equals((object)otherUnit)) {
            return false;
        }
        if (!columns.Matches(other.columns) || !rows.Matches(other.rows)) {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Subtracts other from this cell by cell and also fills the row and column vectors from their
    /// own Difference at the given precision; incompatible input throws ArgumentException before
    /// any work is done.
    /// </summary>
    public MatrixModel<TRow, TColumn> Difference(MatrixModel<TRow, TColumn> other, int precision) {
        if (!IsCompatibleWith(other)) {
            throw new System.ArgumentException();
        }
        int row, column, columnIndex, rowIndex;
        // GetUpperBound returns the last index, so adding one gives the length of each dimension
        // for the new matrix.
        MatrixModel<TRow, TColumn> result = new MatrixModel<TRow, TColumn>(cells.GetUpperBound(0) + 1, cells.GetUpperBound(1) + 1);
        for (row = 0; row <= cells.GetUpperBound(0); row++) {
            for (column = 0; column <= cells.GetUpperBound(1); column++) {
                // The Quantity minus operator decides the unit of each result cell, so a cell
                // keeps the left operand's unit unless exactly one side is Unitless.
                result.cells[row, column] = cells[row, column] - other.cells[row, column];
            }
        }
        Vector<TColumn> columnDifference = columns.Difference(other.columns, precision);
        // The vector differences are copied item by item into the vectors the new matrix already
        // owns, rather than replacing those vectors.
        for (columnIndex = 0; columnIndex < columnDifference.Items.Length; columnIndex++) {
            result.columns.Items[columnIndex] = columnDifference.Items[columnIndex];
        }
        Vector<TRow> rowDifference = rows.Difference(other.rows, precision);
        for (rowIndex = 0; rowIndex < rowDifference.Items.Length; rowIndex++) {
            result.rows.Items[rowIndex] = rowDifference.Items[rowIndex];
        }
        return result;
    }
    /// <summary>
    /// Builds an untyped matrix from the same cells and copies the row and column names,
    /// descriptions and items, plus the label, so callers can handle it without the TRow and
    /// TColumn types.
    /// </summary>
    public MatrixModel<object, object> ToObjectMatrix() {
        MatrixModel<object, object> result = new MatrixModel<object, object>(cells);
        result.rows.Name = rows.Name;
        result.rows.Description = rows.Description;
        for (int i = 0; i < rows.Items.Length; i++) {
            result.rows.Items[i] = rows.Items[i];
        }
        result.columns.Name = columns.Name;
        result.columns.Description = columns.Description;
        for (int i = 0; i < columns.Items.Length; i++) {
            result.columns.Items[i] = columns.Items[i];
        }
        result.label = label;
        return result;
    }
}
public readonly partial struct Quantity : IQuantity, System.IComparable<IQuantity>, System.IEquatable<IQuantity> {
    public Quantity(double value, UnitDefinition unit) {
        if (unit == null) {
            throw new System.ArgumentNullException();
        }
        this.value = value;
        this.unit = unit;
    }
    public Quantity(decimal value, UnitDefinition unit) {
        if (unit == null) {
            throw new System.ArgumentNullException();
        }
        // The decimal is converted to double, so digits beyond double precision are lost.
        this.value = (double)value;
        this.unit = unit;
    }
    public Quantity(long value, UnitDefinition unit) {
        if (unit == null) {
            throw new System.ArgumentNullException();
        }
        this.value = value;
        this.unit = unit;
    }
    /// <summary>
    /// double.TryParse uses the current culture, and its return value is ignored, so text that
    /// fails to parse leaves the value at 0 while the unit is still set.
    /// </summary>
    public Quantity(string value, UnitDefinition unit) {
        if (unit == null) {
            throw new System.ArgumentNullException();
        }
        double.TryParse(value, out this.value);
        this.unit = unit;
    }
    public override bool Equals(object obj) {
        if (obj == null) {
            return false;
        }
        // Only an exact Quantity passes; other IQuantity implementations compare false through
        // this overload before reaching Equals(IQuantity).
        if (obj.GetType() != typeof(Quantity)) {
            return false;
        }
        return Equals((IQuantity)obj);
    }
    public override int GetHashCode() {
        // The hash comes from ToBaseValue rather than from the stored value and unit.
        return ToBaseValue().GetHashCode();
    }
    public override string ToString() {
        // Trim removes any whitespace that the formatted value and unit symbol leave at either
        // end.
        return string.Format(StringTable.Get(267596866), value, unit.GetSymbol()).Trim();
    }
    public static Quantity operator +(Quantity left, Quantity right) {
        // Unitless is compared by reference. If only the left side is Unitless, the result takes
        // the right's unit and raw value, so 3 (Unitless) + 2 U gives 5 U.
        if ((object)left.unit == (object)UnitRegistry.Unitless && (object)right.unit != (object)UnitRegistry.Unitless) {
            return new Quantity(left.value + right.GetValue(), right.unit);
        }
        if ((object)left.unit != (object)UnitRegistry.Unitless && (object)right.unit == (object)UnitRegistry.Unitless) {
            return new Quantity(left.value + right.GetValue(), left.unit);
        }
        // When both sides have units, or both are Unitless, the right value is read through
        // GetValue(left.unit) and the left unit wins. That makes the resulting unit depend on
        // operand order.
        return new Quantity(left.value + right.GetValue(left.unit), left.unit);
    }
    /// <summary>
    /// This follows the same three cases as the Quantity overload, reading the right unit through
    /// GetUnitDefinition.
    /// </summary>
    public static Quantity operator +(Quantity left, IQuantity right) {
        if ((object)left.unit == (object)UnitRegistry.Unitless && (object)right.GetUnitDefinition() != (object)UnitRegistry.Unitless) {
            return new Quantity(left.value + right.GetValue(), right.GetUnitDefinition());
        }
        if ((object)left.unit != (object)UnitRegistry.Unitless && (object)right.GetUnitDefinition() == (object)UnitRegistry.Unitless) {
            return new Quantity(left.value + right.GetValue(), left.unit);
        }
        return new Quantity(left.value + right.GetValue(left.unit), left.unit);
    }
    /// <summary>
    /// Subtraction mirrors addition: 10 (Unitless) - 4 U gives 6 U, and 10 U - 4 (Unitless) gives 6
    /// U.
    /// </summary>
    public static Quantity operator -(Quantity left, Quantity right) {
        if ((object)left.unit == (object)UnitRegistry.Unitless && (object)right.unit != (object)UnitRegistry.Unitless) {
            return new Quantity(left.value - right.GetValue(), right.unit);
        }
        if ((object)left.unit != (object)UnitRegistry.Unitless && (object)right.unit == (object)UnitRegistry.Unitless) {
            return new Quantity(left.value - right.GetValue(), left.unit);
        }
        return new Quantity(left.value - right.GetValue(left.unit), left.unit);
    }
    public static Quantity operator -(Quantity left, IQuantity right) {
        if ((object)left.unit == (object)UnitRegistry.Unitless && (object)right.GetUnitDefinition() != (object)UnitRegistry.Unitless) {
            return new Quantity(left.value - right.GetValue(), right.GetUnitDefinition());
        }
        if ((object)left.unit != (object)UnitRegistry.Unitless && (object)right.GetUnitDefinition() == (object)UnitRegistry.Unitless) {
            return new Quantity(left.value - right.GetValue(), left.unit);
        }
        return new Quantity(left.value - right.GetValue(left.unit), left.unit);
    }
    public static Quantity operator *(double factor, Quantity quantity) {
        return new Quantity(factor * quantity.value, quantity.unit);
    }
    public static Quantity operator *(Quantity quantity, double factor) {
        return new Quantity(quantity.value * factor, quantity.unit);
    }
    /// <summary>
    /// The unit is kept unchanged, and a zero divisor follows double rules, giving infinity or NaN.
    /// </summary>
    public static Quantity operator /(Quantity quantity, double divisor) {
        return new Quantity(quantity.value / divisor, quantity.unit);
    }
    public static bool operator <(Quantity left, Quantity right) {
        // Every comparison reads the right side through GetValue(left.unit) and compares it with
        // the left side's raw value.
        return left.value < right.GetValue(left.unit);
    }
    public static bool operator <(Quantity left, IQuantity right) {
        return left.value < right.GetValue(left.unit);
    }
    public static bool operator >(Quantity left, Quantity right) {
        return left.value > right.GetValue(left.unit);
    }
    public static bool operator >(Quantity left, IQuantity right) {
        return left.value > right.GetValue(left.unit);
    }
    public static bool operator <=(Quantity left, Quantity right) {
        return left.value <= right.GetValue(left.unit);
    }
    public static bool operator <=(Quantity left, IQuantity right) {
        return left.value <= right.GetValue(left.unit);
    }
    public static bool operator >=(Quantity left, Quantity right) {
        return left.value >= right.GetValue(left.unit);
    }
    public static bool operator >=(Quantity left, IQuantity right) {
        return left.value >= right.GetValue(left.unit);
    }
    public static bool operator ==(Quantity left, Quantity right) {
        // This is exact double equality with no tolerance, so values that differ only by rounding
        // compare unequal.
        return left.value == right.GetValue(left.unit);
    }
    public static bool operator ==(Quantity left, IQuantity right) {
        // A null IQuantity is never equal to a Quantity.
        if (right == null) {
            return false;
        }
        return left.value == right.GetValue(left.unit);
    }
    public static bool operator !=(Quantity left, Quantity right) {
        // Inequality is defined as the negation of ==, so the two operators stay consistent.
        return !(left == right);
    }
    public static bool operator !=(Quantity left, IQuantity right) {
        return !(left == right);
    }
}
