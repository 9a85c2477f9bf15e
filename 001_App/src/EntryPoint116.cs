/*
 * Parameter and data holders: identifier tables derived from one root, big-integer constants,
 * checked byte containers, the setup of a stream text reader, and several immutable records whose
 * constructors decide which arguments may be null. Most classes here only capture and check their
 * constructor arguments.
 */
using System;

internal abstract class GroupNames
{
    /// <summary>
    /// Every other entry is built from this root, either by Branch or through Oid06, so changing it
    /// changes all of them.
    /// </summary>
    public static readonly ObjectIdentifier Oid01 = new(StringResolver2.Resolve(-1666956084));
    public static readonly ObjectIdentifier Oid02 = Oid01.Branch(StringResolver2.Resolve(-1666946817));
    public static readonly ObjectIdentifier Oid03 = Oid01.Branch(StringResolver2.Resolve(-1666946937));
    public static readonly ObjectIdentifier Oid04 = Oid01.Branch(StringResolver2.Resolve(-1666956066));
    public static readonly ObjectIdentifier Oid05 = Oid01.Branch(StringResolver2.Resolve(-1666956055));
    public static readonly ObjectIdentifier Oid06 = Oid01.Branch(StringResolver2.Resolve(-1666946966));
    /// <summary>
    /// Refers to the same instance as Oid06, so even a reference comparison treats the two as
    /// equal.
    /// </summary>
    public static readonly ObjectIdentifier Oid07 = Oid06;
    public static readonly ObjectIdentifier Oid08 = Oid01.Branch(StringResolver2.Resolve(-1666956044));
    public static readonly ObjectIdentifier Oid09 = Oid01.Branch(StringResolver2.Resolve(-1666956033));
    public static readonly ObjectIdentifier Oid10 = Oid01.Branch(StringResolver2.Resolve(-1666956150));
    public static readonly ObjectIdentifier Oid11 = Oid01.Branch(StringResolver2.Resolve(-1666956139));
    public static readonly ObjectIdentifier Oid12 = Oid01.Branch(StringResolver2.Resolve(-1666956128));
    public static readonly ObjectIdentifier Oid13 = Oid01.Branch(StringResolver2.Resolve(-1666946975));
    public static readonly ObjectIdentifier Oid14 = Oid01.Branch(StringResolver2.Resolve(-1666946984));
    public static readonly ObjectIdentifier Oid15 = Oid01.Branch(StringResolver2.Resolve(-1666946849));
    public static readonly ObjectIdentifier Oid16 = Oid01.Branch(StringResolver2.Resolve(-1666946857));
    public static readonly ObjectIdentifier Oid17 = Oid01.Branch(StringResolver2.Resolve(-1666956117));
    public static readonly ObjectIdentifier Oid18 = Oid01.Branch(StringResolver2.Resolve(-1666956106));
    public static readonly ObjectIdentifier Oid19 = Oid01.Branch(StringResolver2.Resolve(-1666956223));
    public static readonly ObjectIdentifier Oid20 = Oid01.Branch(StringResolver2.Resolve(-1666956212));
    public static readonly ObjectIdentifier Oid21 = Oid01.Branch(StringResolver2.Resolve(-1666956201));
    public static readonly ObjectIdentifier Oid22 = Oid01.Branch(StringResolver2.Resolve(-1666956190));
    public static readonly ObjectIdentifier Oid23 = Oid01.Branch(StringResolver2.Resolve(-1666956179));
    public static readonly ObjectIdentifier Oid24 = Oid01.Branch(StringResolver2.Resolve(-1666956168));
    public static readonly ObjectIdentifier Oid25 = Oid01.Branch(StringResolver2.Resolve(-1666956285));
    public static readonly ObjectIdentifier Oid26 = Oid01.Branch(StringResolver2.Resolve(-1666956274));
    public static readonly ObjectIdentifier Oid27 = Oid01.Branch(StringResolver2.Resolve(-1666956263));
    public static readonly ObjectIdentifier Oid28 = Oid01.Branch(StringResolver2.Resolve(-1666956252));
    public static readonly ObjectIdentifier Oid29 = Oid01.Branch(StringResolver2.Resolve(-1666956241));
    public static readonly ObjectIdentifier Oid30 = Oid01.Branch(StringResolver2.Resolve(-1666956252));
    public static readonly ObjectIdentifier Oid31 = Oid01.Branch(StringResolver2.Resolve(-1666956241));
    public static readonly ObjectIdentifier Oid32 = Oid01.Branch(StringResolver2.Resolve(-1666956230));
    public static readonly ObjectIdentifier Oid33 = Oid01.Branch(StringResolver2.Resolve(-1666955325));
}

internal static class CurveMath
{
    /// <summary>
    /// Reuses the library's shared One and Two instances instead of building new ones.
    /// </summary>
    public static readonly Org.BouncyCastle.Math.BigInteger One = Org.BouncyCastle.Math.BigInteger.One;
    public static readonly Org.BouncyCastle.Math.BigInteger Two = Org.BouncyCastle.Math.BigInteger.Two;
    /// <summary>
    /// Parsed with radix 16, so the resolved string must consist of hexadecimal digits.
    /// </summary>
    private static readonly Org.BouncyCastle.Math.BigInteger Modulus = new(StringResolver2.Resolve(-1666626509), 16);
}

internal sealed class FixedBuffer : Payload4
{
    private readonly byte[] data;

    private FixedBuffer(int size)
    {
        // Sizes below 1 are refused, so the buffer always holds at least one byte, and a new array
        // starts zero-filled.
        if (size < 1)
            throw new ArgumentOutOfRangeException(StringResolver2.Resolve(-1666553958));
        data = new byte[size];
    }
}

internal sealed class SignedEnvelope : ValueEquality
{
    private readonly WrappedBox version;
    private readonly WrappedBox productType;
    private readonly AddressResolver point;
    private readonly WrappedBox keyExchangeAlgorithm;
    private readonly ByteBlob2 unknownBlob;
    private readonly AddressResolver publicKey;

    public SignedEnvelope(WrappedBox version, WrappedBox productType, AddressResolver x, WrappedBox keyExchangeAlgorithm, ByteBlob2 unknownBlob, AddressResolver publicKey)
    {
        this.version = version;
        this.productType = productType;
        point = x;
        this.keyExchangeAlgorithm = keyExchangeAlgorithm;
        this.unknownBlob = unknownBlob;
        // Only the public key is required; the other five arguments are stored as given, including
        // null.
        this.publicKey = publicKey ?? throw new ArgumentNullException(StringResolver2.Resolve(-1666956498));
    }
}

internal sealed partial class VersionString
{
    private readonly ThreePartKey key;

    public VersionString(ThreePartKey dhA) => key = dhA;

    public override string ToString()
    {
        int num = this.GetFirst();
        // Joins the first part, a separator, and then the second and third parts, each formatted
        // with the same format string.
        return num.ToString() + StringResolver2.Resolve(-1666976329) + GetSecond().ToString(StringResolver2.Resolve(-1666628308)) + GetThird().ToString(StringResolver2.Resolve(-1666628308));
    }
}

internal sealed class SealedPayload : Payload4
{
    private readonly byte[] primary;
    private readonly byte[] secondary;
    private readonly bool enabled;
    private readonly int count;
    private readonly byte[] tertiary;
    /// <summary>
    /// DefaultCount is -1 and is separate from the count field, which takes whatever itemCount is
    /// passed.
    /// </summary>
    private static readonly int DefaultCount = -1;

    private SealedPayload(byte[] primaryData, byte[] secondaryData, byte[] tertiaryData, int itemCount, bool isEnabled)
    {
        // A null primary array is refused with ArgumentException rather than
        // ArgumentNullException; the other two arrays may be null.
        if (primaryData is null)
            throw new ArgumentException(StringResolver2.Resolve(-1666554979));
        primary = HashHelper2.Clone(primaryData);
        // Null optional arrays become empty arrays, so these fields are never null after
        // construction.
        tertiary = tertiaryData is null ? new byte[0] : HashHelper2.Clone(tertiaryData);
        count = itemCount;
        secondary = secondaryData is null ? new byte[0] : HashHelper2.Clone(secondaryData);
        enabled = isEnabled;
    }
}

internal sealed partial class NameDigest
{
    protected readonly string Name;
    public readonly int PrimaryHash;
    public readonly int SecondaryHash;

    public NameDigest(string hashName)
    {
        // Null and empty names are both rejected, with no message.
        if (string.IsNullOrEmpty(hashName))
            throw new ArgumentException();
        Name = hashName;
        PrimaryHash = ComputeHash();
        // Derived from PrimaryHash, so it has to be computed after PrimaryHash.
        SecondaryHash = ComputeHash(PrimaryHash);
    }
}

internal sealed class StreamTextReader : IDisposable
{
    private ResourceBase5 source;
    private byte[] byteBuffer;
    private System.Text.Decoder decoder;
    private byte[] bytes;
    private char[] singleChar;
    private char[] charBuffer;
    private int maxCharsSize;
    private bool twoBytesPerChar;
    private bool isMemorySource;
    private byte[] scratch;
    private System.IO.MemoryStream memoryStream;
    private System.IO.BinaryReader binaryReader;

    private StreamTextReader(ResourceBase5 source, System.Text.Encoding encoding)
    {
        if (source is null)
            throw new ArgumentNullException();
        if (encoding is null)
            throw new ArgumentNullException();
        // The source must report CanRead before any field is assigned.
        if (!source.CanRead())
            throw new ArgumentException();
        this.source = source;
        decoder = encoding.GetDecoder();
        // The upper bound on how many characters 128 bytes can decode to under this encoding.
        maxCharsSize = encoding.GetMaxCharCount(128);
        int length = encoding.GetMaxByteCount(1);
        // Keeps the byte buffer at least 16 bytes long; for UTF-8, GetMaxByteCount(1) is 6, so the
        // buffer still gets 16.
        if (length < 16)
            length = 16;
        byteBuffer = new byte[length];
        charBuffer = null;
        bytes = null;
        // True only for UnicodeEncoding (UTF-16); any other encoding type leaves it false.
        twoBytesPerChar = encoding is System.Text.UnicodeEncoding;
        // Whether the source is a MemoryResource is decided once, here at construction.
        isMemorySource = this.source is MemoryResource;
    }
}

/// <summary>
/// Adds no behaviour of its own: each constructor passes its arguments unchanged to TokenBuffer.
/// </summary>
internal class TimestampedData : TokenBuffer
{
    private int hashCode = -1;
    private byte[] encoded;

    public TimestampedData()
    {
    }

    public TimestampedData(byte[] extnValue)
        : base(extnValue)
    {
    }

    public TimestampedData(DateTime time, Cipher taggedTime)
        : base(time, taggedTime)
    {
    }

    public TimestampedData(Cipher taggedTime)
        : base(taggedTime)
    {
    }

    public TimestampedData(Cipher taggedTime, byte[] extnValue)
        : base(taggedTime, extnValue)
    {
    }
}

internal class EmptyHolder : EmptyBoxes
{
    /// <summary>
    /// One shared instance for callers that need an empty holder.
    /// </summary>
    public static readonly EmptyHolder Instance = new EmptyHolder();
}

internal sealed class ResourcePair : ValueEquality, IDescribable
{
    private readonly ValueDescriptor initialValue;
    private readonly Primary masterValue;

    public ResourcePair(ValueDescriptor initial, Primary master)
    {
        // Throws when both arguments are null or both are set, so exactly one field ends up
        // non-null; e.g. (x, null) passes and (null, null) fails.
        if (initial is null == (master is null))
            throw new ArgumentException(StringResolver2.Resolve(-1666952508));
        initialValue = initial;
        masterValue = master;
    }
}

internal sealed class BlockCipherState : BlockAlgorithmBase, BitStateBase
{
    private readonly int outputLength;
    private readonly BitStateBase digest;
    private byte[] firstBuffer;
    private byte[] secondBuffer;
    private byte[] thirdBuffer;

    public BlockCipherState(BitStateBase h, int outSize)
    {
        digest = h;
        // Converts bits to bytes by integer division: 256 gives 32, and 260 also gives 32 because
        // the leftover bits are dropped.
        outputLength = outSize / 8;
        // All three working buffers are sized to the digest's GetSize result.
        firstBuffer = new byte[h.GetSize()];
        secondBuffer = new byte[h.GetSize()];
        thirdBuffer = new byte[h.GetSize()];
    }
}

internal sealed partial class Transformer : ITransformer
{
    private readonly BindingContext mac;
    private readonly ChannelState decrypter;

    internal Transformer(BindingContext mac, ChannelState decrypter)
    {
        this.mac = mac;
        // The decrypter is stored only after going through Prepare, while the mac is kept exactly
        // as passed.
        this.decrypter = Prepare(decrypter);
    }
}

internal sealed class ProtectedContext : ValueEquality
{
    private readonly ConnectionInfo info;
    private readonly ChannelTracker tracker;

    public ProtectedContext(ConnectionInfo ocsp, BoxCollection2 extensions)
    {
        // The connection info is required; extensions are passed to ChannelTracker.Create as
        // given.
        info = ocsp ?? throw new ArgumentNullException(StringResolver2.Resolve(-1666953178));
        tracker = ChannelTracker.Create(extensions);
    }
}

internal sealed class DefaultHolder : IPacketCodec
{
    public static readonly DefaultHolder Instance = new DefaultHolder();
}
