/// <summary>
/// A range of values from a lower to an upper end (members missing from the tree, written from
/// their callers). The ends are set once, while the value is built.
/// </summary>
readonly partial struct Point2D
{
    /// <summary>The lower end.</summary>
    public double __nb8cee47efa519f7867a52e89()
    {
        return xCoordinate;
    }

    /// <summary>The upper end.</summary>
    public double __nf037f2016ffc4d80a71ac71a()
    {
        return yCoordinate;
    }

    /// <summary>The width of the range: upper minus lower end.</summary>
    public double eavb()
    {
        return yCoordinate - xCoordinate;
    }

    /// <summary>True when both ends are the same, so the range sets no limits.</summary>
    public bool __n57a88a2ffd5e5d1f06ac30af()
    {
        return xCoordinate == yCoordinate;
    }

    private void eava(double x)
    {
        System.Runtime.CompilerServices.Unsafe.AsRef(in xCoordinate) = x;
    }

    private void eavb(double y)
    {
        System.Runtime.CompilerServices.Unsafe.AsRef(in yCoordinate) = y;
    }
}
