/// <summary>
/// Small holders. KeyWrapper keeps a kip. BoxCollection wraps a non-null BoxCollection2 or builds
/// an EmptyBoxes from pxc items. KeyEnvelope pairs a ProtocolCode with a required byte array.
/// CipherStateBase keeps an engine, a cipher whose block size must be 16, a tag of caller-chosen
/// length and fixed working buffers.
/// </summary>
internal sealed class KeyWrapper : IBigIntegerHolder
{
    private readonly kip value;

    internal KeyWrapper(kip a)
    {
        value = a;
    }
}

internal class BoxCollection : ValueEquality
{
    private BoxCollection2 items;

    internal BoxCollection(BoxCollection2 a)
    {
        if (a == null)
        {
            throw new System.ArgumentNullException(StringResolver2.tec(-1666951204));
        }

        items = a;
    }

    /// <summary>
    /// Shares the source's items reference rather than copying the collection.
    /// </summary>
    internal BoxCollection(BoxCollection a)
    {
        items = a.items;
    }

    public BoxCollection(params pxc[] a)
    {
        ValueEquality[] b = a;
        items = new EmptyBoxes(
            b
        );
    }
}

internal sealed class KeyEnvelope
{
    private readonly ProtocolCode code;

    private readonly byte[] data;

    public KeyEnvelope(ProtocolCode a, byte[] b)
    {
        if (b == null)
        {
            throw new System.ArgumentNullException(StringResolver2.tec(-1666614111));
        }

        code = a;
        data = b;
    }
}

internal partial class CipherStateBase : CryptoBase
{
    private readonly dd engine;

    private readonly BlockTransformBase2 blockCipher;

    private readonly int tagSize;

    private readonly byte[] tag;

    private readonly byte[] keyBuffer = new byte[32];

    private readonly byte[] workBuffer = new byte[80];

    private readonly byte[] block = new byte[16];

    private byte[] buffer;

    private ulong totalLength;

    private ulong associatedLength;

    private CipherState state;

    private int bufferOffset;

    protected CipherStateBase(dd a, BlockTransformBase2 b, int d)
    {
        if (a == null)
        {
            throw new System.ArgumentNullException(StringResolver2.tec(-1666547577));
        }

        if (b == null)
        {
            throw new System.ArgumentNullException(StringResolver2.tec(-1666547566));
        }

        // Only 16-byte block ciphers are accepted; any other reported size throws before any field
        // is set.
        if (16 != b.__nea2a21dac356ed980fd607ea())
        {
            throw new System.ArgumentException(StringResolver2.tec(-1666547555), StringResolver2.tec(-1666547527));
        }

        engine = a;
        blockCipher = b;
        tagSize = d;
        // The tag array's length is the requested tag size, so a negative size throws when the
        // array is created.
        tag = new byte[d];
    }

    private static readonly byte[] zeroPadding = new byte[15];
}
