/*
 * Wraps either a numeric or a short text code behind ValueEquality. A number must lie in 1 to 999
 * and becomes an AlgorithmId, while text must be at most three characters and becomes a
 * NameHandle.
 */
using System;

internal sealed class Curve : ValueEquality, IDescribable
{
    private readonly ValueEquality inner;

    public Curve(int code)
    {
        // For example, 0 or 1000 throws, while 1 and 999 pass.
        if (code > 999 || code < 1)
        {
            throw new ArgumentException(StringResolver2.Resolve(-1666477019) + 1 + StringResolver2.Resolve(-1666476079) + 999 + StringResolver2.Resolve(-1666976470));
        }

        inner = AlgorithmId.FromCode(code);
    }

    public Curve(string code)
    {
        if (code.Length > 3)
        {
            throw new ArgumentException(StringResolver2.Resolve(-1666476070) + 3);
        }

        inner = new NameHandle(code);
    }
}
