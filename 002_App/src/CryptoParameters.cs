/*
 * Holds an access mode and, when built from an array, an item collection. The mode constructor
 * rejects null and leaves items null. The array constructor always uses SecondaryMode and builds
 * items only when the array is not null.
 */
using System;

internal sealed class CryptoParameters : IdentifiedObject
{
    private readonly AccessMode mode;
    private readonly ItemCollection4 items;
    public CryptoParameters(AccessMode mode)
    {
        this.mode = mode ?? throw new ArgumentNullException(StringCache.LookupString(-1645095794));
    }
    public CryptoParameters(StreamWrapper3[] values)
    {
        mode = SecondaryMode;
        if (values != null)
        {
            items = new SourceCollection(values);
        }
    }
    public static readonly AccessMode PrimaryMode = AccessMode.Primary;
    public static readonly AccessMode SecondaryMode = AccessMode.Secondary;
}
