/*
 * Holds a version-checked bundle of five key components plus optional attributes, as an ASN.1
 * container. Each raw byte array is wrapped through KeyFactory2.FromBytes when the bundle is
 * built.
 */
using System;

internal sealed class KeyBundle : Asn1Container
{
    private readonly ByteBlob2 first;
    private readonly ByteBlob2 second;
    private readonly ByteBlob2 third;
    private readonly ByteBlob2 fourth;
    private readonly ByteBlob2 fifth;
    private readonly KeyAttributes attributes;

    public KeyBundle(int version, byte[] first, byte[] second, byte[] third, byte[] fourth, byte[] fifth, KeyAttributes attributes = null)
    {
        // Only version 0 is accepted, and the check runs before any component is converted.
        if (version != 0)
        {
            throw new Exception(StringResolver2.Get(-1666587851));
        }

        this.first = KeyFactory2.FromBytes(first);
        this.second = KeyFactory2.FromBytes(second);
        this.third = KeyFactory2.FromBytes(third);
        this.fourth = KeyFactory2.FromBytes(fourth);
        this.fifth = KeyFactory2.FromBytes(fifth);
        this.attributes = attributes;
    }
}
