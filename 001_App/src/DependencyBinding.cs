/*
 * Holds a pzi source, a WrappedBox and an AddressResolver as readonly references. It throws
 * ArgumentNullException for the first null among a, b and d, checked in that order.
 */
using System;

internal sealed class DependencyBinding : ValueEquality
{
    private readonly pzi source;

    private readonly WrappedBox box;

    private readonly AddressResolver resolver;

    public DependencyBinding(pzi a, WrappedBox b, AddressResolver d)
    {
        if (a == null)
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666474792));
        }

        source = a;

        if (b == null)
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666474781));
        }

        box = b;

        if (d == null)
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666474770));
        }

        resolver = d;
    }
}
