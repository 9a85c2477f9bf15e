/*
 * Holds a blob, a time stamp and a decorator. It is built either from an existing ByteBlob2 or
 * from raw bytes turned into a blob by KeyFactory2.dqpn.
 */
using System;

#pragma warning disable CS0169, CS1591, CS8618

#nullable disable

internal sealed class SourceReader2 : ValueEquality
{
    private readonly ByteBlob2 blob;
    private readonly TimeStamp stamp;
    private readonly BoxDecorator decorator;

    public SourceReader2(ByteBlob2 privateKey, TimeStamp description, BoxDecorator privateKeyInfo)
    {
        // Only this overload rejects a null blob; the other overload passes its bytes straight to
        // KeyFactory2.dqpn.
        blob = privateKey ?? throw new ArgumentNullException(StringResolver2.tec(-1666949472));
        stamp = description;
        decorator = privateKeyInfo;
    }

    public SourceReader2(byte[] privateKey, TimeStamp description, BoxDecorator privateKeyInfo)
    {
        blob = KeyFactory2.dqpn(privateKey);
        stamp = description;
        decorator = privateKeyInfo;
    }
}
