using System;
using System.Diagnostics;

internal readonly partial struct IntRange : IPair<int>, IEquatable<IPair<int>>, IEquatable<IntRange>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly int _first;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly int _second;

    public IntRange(int first, int second)
    {
        // Assigning default definitely assigns every field, which lets the instance methods below
        // be called in the constructor.
        this = default(IntRange);
        drqg(first);
        drqh(second);
    }

    public static bool operator ==(IntRange left, IntRange right)
    {
        return left.__nb8cee47efa519f7867a52e89() == right.__nb8cee47efa519f7867a52e89() && left.__nf037f2016ffc4d80a71ac71a() == right.__nf037f2016ffc4d80a71ac71a();
    }

    public static bool operator !=(IntRange left, IntRange right)
    {
        return !(left == right);
    }

    public bool Equals(IPair<int> other)
    {
        // A null argument throws ArgumentNullException rather than returning false.
        if (other == null)
        {
            throw new ArgumentNullException();
        }
        return __nb8cee47efa519f7867a52e89().Equals(other.__nb8cee47efa519f7867a52e89()) && __nf037f2016ffc4d80a71ac71a().Equals(other.__nf037f2016ffc4d80a71ac71a());
    }

    public bool Equals(IntRange other)
    {
        return __nb8cee47efa519f7867a52e89().Equals(other.__nb8cee47efa519f7867a52e89()) && __nf037f2016ffc4d80a71ac71a().Equals(other.__nf037f2016ffc4d80a71ac71a());
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (obj is IntRange other)
        {
            return Equals(other);
        }
        return false;
    }

    public override int GetHashCode()
    {
        // Arithmetic is unchecked by default, so large values wrap. Example: (1, 2) gives 397 ^ 2
        // = 399.
        return __nb8cee47efa519f7867a52e89() * 397 ^ __nf037f2016ffc4d80a71ac71a();
    }

    public override string ToString()
    {
        return string.Concat(__nb8cee47efa519f7867a52e89().ToString(), nxz.diih(290549370), __nf037f2016ffc4d80a71ac71a().ToString(), nxz.diih(797316343), drqh().ToString(), nxz.diih(664101122));
    }
}
