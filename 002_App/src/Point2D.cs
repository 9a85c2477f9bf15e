readonly partial struct Point2D : IPair<double>, System.IEquatable<IPair<double>>, System.IEquatable<Point2D>
{
    /// <summary>
    /// Holds a pair of doubles and has two kinds of equality: the operators compare each coordinate
    /// within a tiny tolerance, while the Equals methods and the hash use exact double equality.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    readonly double xCoordinate;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    readonly double yCoordinate;
    public Point2D(double x, double y)
    {
        // Assigning default first gives both fields a value, which C# requires before a struct
        // constructor may call instance methods such as eava and eavb.
        this = default(Point2D);
        this.eava(x);
        this.eavb(y);
    }
    public static bool operator ==(Point2D left, Point2D right)
    {
        // The tolerance equals float.Epsilon, so 1.0 and the next double, about 2.2e-16 away,
        // compare unequal; a NaN coordinate makes the test fail, though Equals treats NaN as equal
        // to NaN.
        bool equal = System.Math.Abs(left.__nb8cee47efa519f7867a52e89() - right.__nb8cee47efa519f7867a52e89()) < 1.401298464324817e-45
            && System.Math.Abs(left.__nf037f2016ffc4d80a71ac71a() - right.__nf037f2016ffc4d80a71ac71a()) < 1.401298464324817e-45;
        return equal;
    }
    public static bool operator !=(Point2D left, Point2D right)
    {
        return !(left == right);
    }
    public bool Equals(IPair<double> other)
    {
        // A null pair throws here, unlike Equals(object), which returns false for null.
        if (other == null)
        {
            throw new System.ArgumentNullException();
        }
        return __nb8cee47efa519f7867a52e89().Equals(other.__nb8cee47efa519f7867a52e89())
            && __nf037f2016ffc4d80a71ac71a().Equals(other.__nf037f2016ffc4d80a71ac71a());
    }
    public bool Equals(Point2D other)
    {
        return __nb8cee47efa519f7867a52e89().Equals(other.__nb8cee47efa519f7867a52e89())
            && __nf037f2016ffc4d80a71ac71a().Equals(other.__nf037f2016ffc4d80a71ac71a());
    }
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        // Only a boxed Point2D can match, so another IPair<double> implementation gives false here
        // even when its coordinates are equal.
        return obj is Point2D && Equals((Point2D)obj);
    }
    public override int GetHashCode()
    {
        unchecked
        {
            // Multiplies the first hash by 397 and XORs in the second; unchecked lets the product
            // wrap instead of throwing.
            return __nb8cee47efa519f7867a52e89().GetHashCode() * 397 ^ __nf037f2016ffc4d80a71ac71a().GetHashCode();
        }
    }
    public override string ToString()
    {
        // Joins the first coordinate, a looked-up string, the second coordinate, another string,
        // the eavb() result and a closing string.
        string[] parts = new string[6];
        parts[0] = __nb8cee47efa519f7867a52e89().ToString();
        parts[1] = SecretTables.bafy(1695534261);
        parts[2] = __nf037f2016ffc4d80a71ac71a().ToString();
        parts[3] = SecretTables.bafy(1245364891);
        parts[4] = this.eavb().ToString();
        parts[5] = SecretTables.bafy(1554160665);
        return string.Concat(parts);
    }
}
