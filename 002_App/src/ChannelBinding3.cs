/*
 * Binds a KeyCarrier, a Cipher and a BitStringValue into one IdentifiedObject; the cipher and bit
 * string must be non-null, while the carrier is stored without any check.
 */
using System;

internal sealed class ChannelBinding3 : IdentifiedObject
{
    private readonly KeyCarrier keyCarrier;
    private readonly Cipher cipher;
    private readonly BitStringValue bitString;

    public ChannelBinding3(KeyCarrier carrier, Cipher cipherValue, BitStringValue bits)
    {
        keyCarrier = carrier;
        if (cipherValue == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1645095721));
        }
        cipher = cipherValue;
        if (bits == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1645095736));
        }
        bitString = bits;
    }
}
