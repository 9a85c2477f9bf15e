using System;

/// <summary>A unit of measure (missing from the tree, written from its callers): its symbol and how a value in
/// it converts to and from the base unit of its kind. UnitDefinition&lt;T&gt; (the 002 part's CurveMapping&lt;T&gt;)
/// derives from it; a plain ActionItem has no kind and converts nothing.</summary>
public class ActionItem
{
    private readonly string symbol;
    private readonly Func<double, double> toBase;
    private readonly Func<double, double> fromBase;

    public ActionItem(string symbol)
        : this(symbol, null, null)
    {
    }

    protected ActionItem(string symbol, Func<double, double> toBase, Func<double, double> fromBase)
    {
        this.symbol = symbol;
        this.toBase = toBase;
        this.fromBase = fromBase;
    }

    /// <summary>The symbol shown beside values in this unit.</summary>
    public string __na8813e8f2fb8f1323c8ebfb3()
    {
        return symbol;
    }

    public string GetSymbol()
    {
        return symbol;
    }

    /// <summary>The kind of quantity this unit measures; units convert only within one kind. Null for a plain
    /// unit.</summary>
    public virtual object GetNamedResource()
    {
        return null;
    }

    /// <summary>A value in this unit as a value in the base unit of its kind.</summary>
    public double ToBase(double value)
    {
        return toBase == null ? value : toBase(value);
    }

    /// <summary>A value in the base unit of this unit's kind as a value in this unit.</summary>
    public double FromBase(double value)
    {
        return fromBase == null ? value : fromBase(value);
    }
}
