using System;

/// <summary>Quantity's value, unit and conversions (missing from the tree, written from its callers).</summary>
public readonly partial struct Quantity
{
    public readonly double Value;
    public readonly ActionItem Unit;

    public ActionItem GetUnit()
    {
        return Unit;
    }

    public double GetValue()
    {
        return Value;
    }

    /// <summary>
    /// The value in the given unit, through the base unit of its kind: 1500 m in km gives 1.5. Units of two
    /// different kinds don't convert.
    /// </summary>
    public double GetValue(ActionItem unit)
    {
        if (unit == null)
        {
            throw new ArgumentNullException();
        }

        if (unit == Unit)
        {
            return Value;
        }

        if (!Equals(unit.GetNamedResource(), Unit.GetNamedResource()))
        {
            throw new InvalidCastException();
        }

        return unit.FromBase(Unit.ToBase(Value));
    }

    /// <summary>The live table window's name for GetValue(unit).</summary>
    public double ConvertTo(ActionItem unit)
    {
        return GetValue(unit);
    }

    public double GetNormalized()
    {
        return Unit.ToBase(Value);
    }

    public bool Equals(NumericItem other)
    {
        return other != null && GetNormalized() == other.GetNormalized();
    }

    public int CompareTo(NumericItem other)
    {
        return GetNormalized().CompareTo(other.GetNormalized());
    }
}
