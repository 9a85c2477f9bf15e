/*
 * Reader built on a random source with a base value of zero that requires a named descriptor and
 * throws ArgumentNullException when it is null.
 */
using System;

internal sealed class BoundedStream2 : BaseReader
{
    private readonly NamedDescriptor descriptor;

    public BoundedStream2(EntropyRandom random, NamedDescriptor named) : base(random, 0)
    {
        descriptor = named ?? throw new ArgumentNullException(StringCache.LookupString(-1644711120));
    }
}
