/*
 * Declares small classes that mostly hold state passed to their constructors: a count-source
 * holder, a pair of date headers, a socket connection's settings, a binary-field curve with fixed
 * parameters, a registry of two codecs, and a composite holding a non-empty set of key parameter
 * objects. Constructors check their inputs before storing them and throw ArgumentNullException or
 * ArgumentException when a check fails. Large values are built with the BouncyCastle BigInteger
 * type.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Extensions.Logging;
using Org.BouncyCastle.Math;

internal sealed class ProviderFeature : TableAccessor
{
    private readonly ICountSource source;

    public ProviderFeature(ICountSource source)
    {
        this.source = source;
    }
}

internal sealed class DualSourceWrapper : IdentifiedObject
{
    private readonly UtcDateHeader first;
    private readonly UtcDateHeader second;

    public DualSourceWrapper(UtcDateHeader first, UtcDateHeader second)
    {
        // Arguments are checked in order, so when both are null the exception reports the first
        // one.
        if (first == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644793425));
        }
        this.first = first;

        if (second == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644793440));
        }
        this.second = second;
    }
}

internal sealed class SocketConnection
{
    /// <summary>
    /// Only logger is set by the constructor; socket, thread and receiverHandler start unset, and
    /// the public fields keep the defaults below until a caller changes them.
    /// </summary>
    public IPEndPoint EndPoint;
    private readonly ILogger logger;
    private Socket socket;
    private Thread thread;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Action<SocketConnection, SocketReceiver> receiverHandler;
    public SocketType Kind = SocketType.Stream;
    public ProtocolType Protocol = ProtocolType.Tcp;
    /// <summary>
    /// Both buffer sizes default to 65535, and MaxMessageSize defaults to int.MaxValue, so no
    /// smaller cap applies unless it is set.
    /// </summary>
    public int ReceiveBufferSize = 65535;
    public int SendBufferSize = 65535;
    public int Backlog = 100;
    public int ConnectTimeout = 1000;
    public int MaxMessageSize = int.MaxValue;

    public SocketConnection(ILogger logger)
    {
        this.logger = logger;
    }
}

internal sealed class BinaryField233Curve : CurveBase
{
    protected readonly CurveState state;

    /// <summary>
    /// Shared by every instance: a one-element array holding the value one.
    /// </summary>
    private static readonly NumericElement[] OneArray = new NumericElement[] { new DecodedPoint(BigInteger.One) };

    /// <summary>
    /// Passes 233, 74, 0 and 0 to the base constructor; the remaining curve values are assigned
    /// only after the base has run.
    /// </summary>
    public BinaryField233Curve() : base(233, 74, 0, 0)
    {
        state = new CurveState(this, null, null);
        X = FromInteger(BigInteger.One);
        // Y and Scale are parsed from hex strings fetched from StringCache; the leading 1 makes
        // BigInteger treat the decoded bytes as a non-negative magnitude.
        Y = FromInteger(new BigInteger(1, SpanActionHost.DecodeHex(StringCache.LookupString(-1644802096))));
        Scale = new BigInteger(1, SpanActionHost.DecodeHex(StringCache.LookupString(-1644802291)));
        Offset = BigInteger.Two;
        Precision = 6;
    }

    private sealed class CurveTableEntry : EntrySource
    {
        private readonly BinaryField233Curve outer;
        private readonly ulong[] table;
        private readonly int size;

        internal CurveTableEntry(BinaryField233Curve outer, ulong[] table, int size)
        {
            this.outer = outer;
            this.table = table;
            this.size = size;
        }
    }
}

internal sealed class DefaultRegistration3 : RegistryBase
{
    public DefaultRegistration3() : base(ProfileId.Registration3)
    {
        // Each codec gets its own new ProviderSettings instance, and the two are added in this
        // order.
        Add(new NameCodec(new ProviderSettings()));
        Add(new SourceExtensions(new ProviderSettings()));
    }
}

internal sealed class CompositeSource6 : IdentifiedObject
{
    private readonly SourceCollection elements;

    /// <summary>
    /// Callable only from within the class; maps each item through PublicKeyParams.GetInstance and,
    /// like the public constructors, rejects an empty collection.
    /// </summary>
    private CompositeSource6(ItemCollection4 items)
    {
        if (items.Count < 1)
        {
            throw new ArgumentException(StringCache.LookupString(-1644793488), StringCache.LookupString(-1644787587));
        }
        elements = SourceCollection.Create(items, new Func<IdentifiedObject, IdentifiedObject>(PublicKeyParams.GetInstance));
    }

    public CompositeSource6(PublicKeyParams item)
    {
        elements = SourceCollection.Create(item ?? throw new ArgumentNullException(StringCache.LookupString(-1644787594)));
    }

    public CompositeSource6(params PublicKeyParams[] items)
    {
        // A null array or any null element is rejected before the length check, so only a non-null
        // empty array reaches the ArgumentException below.
        if (EmptyArrays.IsNullOrContainsNull(items))
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644787605), StringCache.LookupString(-1645102610));
        }
        if (items.Length < 1)
        {
            throw new ArgumentException(StringCache.LookupString(-1644793488), StringCache.LookupString(-1644787300));
        }
        // Array covariance lets the array be used as its base element type; the assignment itself
        // makes no copy.
        IdentifiedObject[] array = items;
        elements = SourceCollection.Create(array);
    }

    public CompositeSource6(IEnumerable<PublicKeyParams> items)
    {
        if (items == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644787311));
        }
        // The sequence is enumerated once into a RecordCollection, so the count check and Create
        // work on the same items.
        RecordCollection records = RecordCollection.FromEnumerable(items);
        if (records.Count < 1)
        {
            throw new ArgumentException(StringCache.LookupString(-1644793488), StringCache.LookupString(-1644787318));
        }
        elements = SourceCollection.Create(records);
    }

    public CompositeSource6(IReadOnlyCollection<PublicKeyParams> items)
    {
        if (items == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644787265));
        }
        if (items.Count < 1)
        {
            throw new ArgumentException(StringCache.LookupString(-1644793488), StringCache.LookupString(-1644787280));
        }
        // The count is read directly from the collection, with no intermediate copy.
        IReadOnlyCollection<IdentifiedObject> collection = items;
        elements = SourceCollection.Create(collection);
    }
}
