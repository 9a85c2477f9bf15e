using System;

sealed class NonNullPair : IdentifiedObject, IBufferOwner
{
    private readonly Int32 version;
    private readonly IdentifiedObject inner;

    private NonNullPair(Int32 version, IdentifiedObject certificate)
    {
        this.version = version;
        // A null certificate is rejected, but version is stored without any check.
        inner = certificate ?? throw new ArgumentNullException(StringCache.LookupString(-1645095842));
    }
}
