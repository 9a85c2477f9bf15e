/*
 * Holds a double value with a unit and provides arithmetic, ordering and equality for it. The
 * constructors reject a null unit and convert the input to double. Addition and subtraction adopt
 * the other operand's unit when only one side has the empty unit; otherwise they convert the right
 * operand into the left operand's unit. Scaling keeps the unit. Comparisons, equality and hashing
 * work on the normalized value converted to double, not on Value and Unit directly.
 */
using System;

public readonly partial struct Quantity : NumericItem, IComparable<NumericItem>, IEquatable<NumericItem>
{
    public Quantity(double v, ActionItem u)
    {
        if (u == null)
        {
            throw new ArgumentNullException();
        }

        Value = v;
        Unit = u;
    }

    public Quantity(decimal v, ActionItem u)
    {
        if (u == null)
        {
            throw new ArgumentNullException();
        }

        // Converting decimal to double can lose precision for values with many significant digits.
        Value = (double)v;
        Unit = u;
    }

    public Quantity(long v, ActionItem u)
    {
        if (u == null)
        {
            throw new ArgumentNullException();
        }

        Value = v;
        Unit = u;
    }

    public Quantity(string s, ActionItem u)
    {
        if (u == null)
        {
            throw new ArgumentNullException();
        }

        // The parse result is ignored: unparseable or null text leaves Value at 0, and parsing
        // uses the current culture.
        double.TryParse(s, out Value);
        Unit = u;
    }

    public bool Equals(Quantity other)
    {
        // Equality goes through normalized values, so quantities written in different units can
        // compare equal; GetHashCode uses the same normalized double to stay consistent with this.
        var normalized = ValueConverter.ToDouble(GetNormalized());
        return normalized.Equals(ValueConverter.ToDouble(other.GetNormalized()));
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        // Only an exactly typed boxed Quantity can be equal here; any other NumericItem returns
        // false even when operator == would report true.
        if (obj.GetType() != typeof(Quantity))
        {
            return false;
        }

        return Equals((Quantity)obj);
    }

    public override int GetHashCode()
    {
        var normalized = ValueConverter.ToDouble(GetNormalized());
        return normalized.GetHashCode();
    }

    public override string ToString()
    {
        // Trims whitespace around the formatted value and unit symbol.
        return string.Format(SignatureKeyTables2.GetString(1751677311), Value, Unit.GetSymbol()).Trim();
    }

    public static Quantity operator +(Quantity a, Quantity b)
    {
        // For example, 2 with the empty unit plus 3 in some unit u gives 5 in u, using
        // b.GetValue(); when both operands have units, or both are empty, b is converted through
        // GetValue(a.Unit).
        if (a.Unit == ValueToken.Empty && b.Unit != ValueToken.Empty)
        {
            return new Quantity(a.Value + b.GetValue(), b.Unit);
        }
        else if (a.Unit != ValueToken.Empty && b.Unit == ValueToken.Empty)
        {
            return new Quantity(a.Value + b.GetValue(), a.Unit);
        }

        return new Quantity(a.Value + b.GetValue(a.Unit), a.Unit);
    }

    public static Quantity operator +(Quantity a, NumericItem b)
    {
        if (a.Unit == ValueToken.Empty && b.GetUnit() != ValueToken.Empty)
        {
            return new Quantity(a.Value + b.GetValue(), b.GetUnit());
        }
        else if (a.Unit != ValueToken.Empty && b.GetUnit() == ValueToken.Empty)
        {
            return new Quantity(a.Value + b.GetValue(), a.Unit);
        }

        return new Quantity(a.Value + b.GetValue(a.Unit), a.Unit);
    }

    public static Quantity operator -(Quantity a, Quantity b)
    {
        // Subtraction follows the same unit rules as addition, so 5 with the empty unit minus 3 in
        // u gives 2 in u.
        if (a.Unit == ValueToken.Empty && b.Unit != ValueToken.Empty)
        {
            return new Quantity(a.Value - b.GetValue(), b.Unit);
        }
        else if (a.Unit != ValueToken.Empty && b.Unit == ValueToken.Empty)
        {
            return new Quantity(a.Value - b.GetValue(), a.Unit);
        }

        return new Quantity(a.Value - b.GetValue(a.Unit), a.Unit);
    }

    public static Quantity operator -(Quantity a, NumericItem b)
    {
        if (a.Unit == ValueToken.Empty && b.GetUnit() != ValueToken.Empty)
        {
            return new Quantity(a.Value - b.GetValue(), b.GetUnit());
        }
        else if (a.Unit != ValueToken.Empty && b.GetUnit() == ValueToken.Empty)
        {
            return new Quantity(a.Value - b.GetValue(), a.Unit);
        }

        return new Quantity(a.Value - b.GetValue(a.Unit), a.Unit);
    }

    public static Quantity operator *(double c, Quantity a)
    {
        return new Quantity(c * a.Value, a.Unit);
    }

    public static Quantity operator *(Quantity a, double b)
    {
        return new Quantity(a.Value * b, a.Unit);
    }

    public static Quantity operator /(Quantity a, double b)
    {
        // Dividing by zero follows double rules and gives infinity or NaN rather than throwing.
        return new Quantity(a.Value / b, a.Unit);
    }

    public static bool operator <(Quantity a, Quantity b)
    {
        // Ordering compares normalized doubles, so a NaN on either side makes each of these
        // comparisons false.
        return ValueConverter.ToDouble(a.GetNormalized()) < ValueConverter.ToDouble(b.GetNormalized());
    }

    public static bool operator <(Quantity a, NumericItem b)
    {
        return ValueConverter.ToDouble(a.GetNormalized()) < ValueConverter.ToDouble(b.GetNormalized());
    }

    public static bool operator >(Quantity a, Quantity b)
    {
        return ValueConverter.ToDouble(a.GetNormalized()) > ValueConverter.ToDouble(b.GetNormalized());
    }

    public static bool operator >(Quantity a, NumericItem b)
    {
        return ValueConverter.ToDouble(a.GetNormalized()) > ValueConverter.ToDouble(b.GetNormalized());
    }

    public static bool operator <=(Quantity a, Quantity b)
    {
        return ValueConverter.ToDouble(a.GetNormalized()) <= ValueConverter.ToDouble(b.GetNormalized());
    }

    public static bool operator <=(Quantity a, NumericItem b)
    {
        return ValueConverter.ToDouble(a.GetNormalized()) <= ValueConverter.ToDouble(b.GetNormalized());
    }

    public static bool operator >=(Quantity a, Quantity b)
    {
        return ValueConverter.ToDouble(a.GetNormalized()) >= ValueConverter.ToDouble(b.GetNormalized());
    }

    public static bool operator >=(Quantity a, NumericItem b)
    {
        return ValueConverter.ToDouble(a.GetNormalized()) >= ValueConverter.ToDouble(b.GetNormalized());
    }

    public static bool operator ==(Quantity a, Quantity b)
    {
        // Uses exact double equality on the normalized values, so values that differ only by
        // rounding are unequal.
        return ValueConverter.ToDouble(a.GetNormalized()) == ValueConverter.ToDouble(b.GetNormalized());
    }

    public static bool operator ==(Quantity a, NumericItem b)
    {
        // A null NumericItem never equals a Quantity, so != returns true for it.
        if (b == null)
        {
            return false;
        }

        return ValueConverter.ToDouble(a.GetNormalized()) == ValueConverter.ToDouble(b.GetNormalized());
    }

    public static bool operator !=(Quantity a, Quantity b)
    {
        return !(a == b);
    }

    public static bool operator !=(Quantity a, NumericItem b)
    {
        return !(a == b);
    }
}
