using System;

/// <summary>
/// A unit of the kind T (missing from the tree, written from its callers; the 002 part named the same class
/// CurveMapping&lt;T&gt;): its code, name and symbol and its conversion to the base unit of T. The three-argument
/// form is the base unit; the five-argument form scales by a factor (one unit is factor base units) and
/// carries the power of ten the callers pair with each unit; the six-argument form converts through two
/// functions.
/// </summary>
internal class UnitDefinition<T> : ActionItem
{
    public readonly UnitCode Code;
    public readonly string Name;
    public readonly double Factor;
    public readonly int Exponent;

    public UnitDefinition(UnitCode code, string name, string symbol)
        : this(code, name, symbol, 1.0, 0)
    {
    }

    public UnitDefinition(UnitCode code, string name, string symbol, double factor, int exponent)
        : base(symbol, v => v * factor, v => v / factor)
    {
        Code = code;
        Name = name;
        Factor = factor;
        Exponent = exponent;
    }

    public UnitDefinition(UnitCode code, string name, string symbol, Func<double, double> toBase, Func<double, double> fromBase, int exponent)
        : base(symbol, toBase, fromBase)
    {
        Code = code;
        Name = name;
        Factor = double.NaN;
        Exponent = exponent;
    }

    public override object GetNamedResource()
    {
        return typeof(T);
    }

    public override string ToString()
    {
        return Name;
    }
}
