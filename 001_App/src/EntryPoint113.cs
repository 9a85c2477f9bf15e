/*
 * Small value types and holders: an object identifier list, an order-sensitive string pair, a
 * disposable random-number wrapper, a data frame session and a key holder built from one of three
 * sources.
 */
using System;

internal abstract class AlgorithmIdentifiers
{
    public static readonly ObjectIdentifier Primary = ChannelMemberRefs.Member1;
    public static readonly ObjectIdentifier Second = ChannelMemberRefs.Member2;
    public static readonly ObjectIdentifier Third = ChannelMemberRefs.Member3;
    public static readonly ObjectIdentifier Fourth = ChannelMemberRefs.Member4;
    public static readonly ObjectIdentifier Fifth = ChannelMemberRefs.Member5;
    public static readonly ObjectIdentifier Sixth = ChannelMemberRefs.Member6;
}

internal sealed partial class KeyPair2
{
    private readonly string first;
    private readonly string second;

    public KeyPair2(string first, string second)
    {
        this.first = first;
        this.second = second;
    }

    /// <summary>
    /// The second string is weighted by 31, so (a, b) and (b, a) usually hash differently, which
    /// matches the order-sensitive Equals.
    /// </summary>
    public override int GetHashCode() => ComputeHash(first) + 31 * ComputeHash(second);

    public override bool Equals(object obj)
    {
        if (obj == this)
            return true;
        if (obj is not KeyPair2 other)
            return false;
        // The two-argument Equals here is the static object.Equals, so a null field equals a null
        // field and no exception is thrown.
        return Equals(first, other.first) && Equals(second, other.second);
    }

    public override string ToString() => first + StringResolver2.Resolve(-1666469937) + second;
}

internal sealed class RandomSource : IBinaryWriter, IDisposable
{
    private readonly System.Security.Cryptography.RandomNumberGenerator generator;

    public RandomSource(System.Security.Cryptography.RandomNumberGenerator srng) => generator = srng ?? throw new ArgumentNullException(StringResolver2.Resolve(-1666559966));

    public void Dispose()
    {
        // Disposing this wrapper also disposes the generator it was given, so the caller must not
        // use that generator afterwards.
        generator.Dispose();
        GC.SuppressFinalize(this);
    }
}

internal sealed class DataFrame : BaseNullable<byte[]>
{
    public ushort Sequence;
    public byte[] Payload;

    public DataFrame()
        : base(47)
    {
        // Uses the same active count and interval as ConnectionState2; only the code passed to the
        // base differs.
        SetActiveCount(1000);
        SetInterval(200);
    }
}

internal sealed class SecretKeyHolder : ValueEquality, IDescribable
{
    private readonly ByteBlob2 blob;
    private readonly IWriter2 writer;

    /// <summary>
    /// Each constructor sets just one of blob or writer, and the other stays null.
    /// </summary>
    public SecretKeyHolder(byte[] encoding) => blob = KeyFactory2.Parse(encoding);

    public SecretKeyHolder(ByteBlob2 aSequence) => blob = aSequence ?? throw new ArgumentNullException(StringResolver2.Resolve(-1666961922));

    public SecretKeyHolder(IWriter2 aSequence) => writer = aSequence ?? throw new ArgumentNullException(StringResolver2.Resolve(-1666962039));
}
