/// <summary>
/// A range of whole numbers from a first to a second end (members missing from the tree, written
/// from their callers). The ends are set once, while the value is built.
/// </summary>
internal readonly partial struct IntRange
{
    /// <summary>The first end.</summary>
    public int __nb8cee47efa519f7867a52e89()
    {
        return _first;
    }

    /// <summary>The second end.</summary>
    public int __nf037f2016ffc4d80a71ac71a()
    {
        return _second;
    }

    /// <summary>The width of the range: second minus first end.</summary>
    public int drqh()
    {
        return _second - _first;
    }

    private void drqg(int first)
    {
        System.Runtime.CompilerServices.Unsafe.AsRef(in _first) = first;
    }

    private void drqh(int second)
    {
        System.Runtime.CompilerServices.Unsafe.AsRef(in _second) = second;
    }
}
