/*
 * Pairs a cipher with a bit string value, throwing ArgumentNullException for either one when it is
 * null before the object keeps them.
 */
using System;

internal sealed class Binding : IdentifiedObject
{
    private readonly Cipher cipher;
    private readonly BitStringValue bits;
    public Binding(Cipher cipher, BitStringValue bits)
    {
        if (cipher == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1645093123));
        }
        this.cipher = cipher;
        if (bits == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1645093130));
        }
        this.bits = bits;
    }
}
