/*
 * Wraps an object identifier and throws ArgumentNullException from the constructor if it is null.
 */
using System;

internal sealed class NonNullKeyWrapper : EncodableBase, IStreamLoader, IStreamSink
{
    private readonly ObjectIdentifier _oid;

    public NonNullKeyWrapper(ObjectIdentifier oid)
    {
        _oid = oid ?? throw new ArgumentNullException(StringResolver2.Get(-1666502300));
    }
}
