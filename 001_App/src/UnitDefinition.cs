/// <summary>
/// A unit of the kind T (missing from the tree, written from its callers; the 002 part named the same class
/// CurveMapping&lt;T&gt;): its code, name and symbol and its conversion to the base unit of T. The three-argument
/// form is the base unit; the five-argument form scales by a factor (one unit is factor base units) and
/// carries the power of ten the callers pair with each unit.
/// </summary>
internal class UnitDefinition<T> : ActionItem
{
    public readonly UnitCode UnitCode;
    public readonly string Name;
    public readonly double Factor;
    public readonly int Exponent;

    /// <summary>The first unit of T declared without a factor: the one the others convert to.</summary>
    public static UnitDefinition<T> Base;

    public UnitDefinition(UnitCode code, string name, string symbol)
        : this(code, name, symbol, 1.0, 0)
    {
        if (Base == null)
        {
            Base = this;
        }
    }

    /// <summary>The base unit of T with a decimal prefix: (Code)3 is the kilo- unit, 1000 base units.</summary>
    public UnitDefinition(UnitCode code, Code prefix)
        : this(code, PrefixName(prefix) + Base.Name, prefix)
    {
    }

    public UnitDefinition(UnitCode code, string name, Code prefix)
        : this(code, name, PrefixSymbol(prefix) + Base.GetSymbol(), System.Math.Pow(10, (int)prefix), (int)prefix)
    {
    }

    public UnitDefinition(UnitCode code, string name, string symbol, double factor, int exponent)
        : base(symbol, v => v * factor, v => v / factor)
    {
        AxisLookup.Add(code, this);
        UnitCode = code;
        Name = name;
        Factor = factor;
        Exponent = exponent;
    }

    public override object GetNamedResource()
    {
        return default(T);
    }

    private static string PrefixName(Code prefix)
    {
        return prefix.ToString().ToLowerInvariant();
    }

    private static string PrefixSymbol(Code prefix)
    {
        switch (prefix)
        {
            case Code.Micro:
                return "\u00b5";
            case Code.Milli:
                return "m";
            case Code.Centi:
                return "c";
            case Code.Kilo:
                return "k";
            case Code.Mega:
                return "M";
        }

        return "1e" + (int)prefix + " ";
    }

    public override string ToString()
    {
        return Name;
    }
}
