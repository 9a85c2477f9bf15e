/*
 * Defines small internal types that mostly store their constructor arguments: wrappers for
 * channels and streams, packet and key records, buffer segments, and value types that compare by
 * content. The largest piece is a static initializer. It computes storage paths, creates the
 * needed directories, sets up a bounded in-memory log buffer, and then builds shared client and
 * session objects with their wrappers and callbacks. PacketLookup indexes readers by an id taken
 * from each packet and keeps the ids in arrival order in a separate list. BoxGroups merges up to
 * four optional sources into two lists, and a list stays null when both of its sources are null.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

internal sealed class SourceWrapper
{
    private readonly SecureChannel channel;

    public SourceWrapper(SecureChannel channel)
    {
        // A null channel is rejected here, so the field is never null once construction finishes.
        // The parameter name for the exception comes from the resolver call.
        this.channel = channel ?? throw new ArgumentNullException(StringResolver2.tec(-1666574569));
    }

}
/// <summary>
/// Pairs a map from packet id to reader with a list that keeps the ids in the order the readers
/// were supplied.
/// </summary>
internal sealed class PacketLookup
{
    private readonly IList<long> packetIds;

    private readonly IDictionary<long, exw> packetsById;

    /// <summary>
    /// Takes both collections as given and assigns the references. Any later change made through
    /// the caller's collections shows up here too.
    /// </summary>
    private PacketLookup(IDictionary<long, exw> packetsById, IList<long> packetIds)
    {
        this.packetsById = packetsById;
        this.packetIds = packetIds;
    }

    public PacketLookup(IEnumerable<PacketReaderBase> readers)
    {
        packetsById = new Dictionary<long, exw>();
        packetIds = new List<long>();
        // Readers of type mgt are skipped without error. Any other reader that is not an exw
        // throws, so the input may contain only these two kinds.
        foreach (PacketReaderBase item in readers)
        {
            if (item is mgt)
            {
                continue;
            }

            if (!(item is exw value))
            {
                throw new mak(Formatter2.bwgq(item) + StringResolver2.tec(-1666492921));
            }

            // The id is read from the reader's packet. A second reader with the same id makes
            // Dictionary.Add throw, which ends construction. The list is only appended after the
            // Add succeeds.
            long num = value.__ne9961d1dfc518e47867f762b().afxj();
            packetsById.Add(num, value);
            packetIds.Add(num);
        }
    }

}
/// <summary>
/// Holds a tag byte, a payload and a public, mutable map from byte keys to raw byte values.
/// </summary>
internal sealed class KeyRecord
{
    public readonly byte Tag;

    public readonly CompoundName Payload;

    public Dictionary<byte, byte[]> Entries = new Dictionary<byte, byte[]>();

    public KeyRecord(byte tag, CompoundName payload)
    {
        Tag = tag;
        Payload = payload;
    }

    /// <summary>
    /// Builds multi-line text with a tag line, a payload line and one line per entry. A null
    /// Payload adds nothing after its prefix, because ?. yields null and string concatenation
    /// treats null as empty.
    /// </summary>
    public override string ToString()
    {
        string text = mhn.ctqx(1767865164) + Tag.ToString() + Environment.NewLine;
        text = text + mhn.ctqx(752382427) + Payload?.ToString() + Environment.NewLine;
        foreach (KeyValuePair<byte, byte[]> item in Entries)
        {
            // The label is the name lookup for the key. When that lookup returns null or an empty
            // string, the key is formatted with a format string instead.
            string text2 = oax.diqv(item.Key);
            text += ((text2 == null || text2.Length == 0) ? item.Key.ToString(mhn.ctqx(1863205996)) : text2);
            text += mhn.ctqx(1733739144);
            // The value is rendered through a typed lookup on key and bytes. When that lookup
            // returns null, the raw bytes go through the helper's encoder instead.
            object obj = oax.diqv(item.Key, item.Value);
            text += ((obj == null) ? Base64Helper2.cynp(item.Value, true) : obj.ToString());
            text += Environment.NewLine;
        }

        return text;
    }

}
/// <summary>
/// Stores an option code, a length and an enabled flag on top of a base built with a fixed kind
/// value.
/// </summary>
internal sealed class StringOption : CollectionBase<string>
{
    /// <summary>
    /// Public and writable, unlike the code and length, which are fixed at construction.
    /// </summary>
    public bool IsEnabled;

    private readonly byte optionCode;

    private readonly int optionLength;

    public StringOption(byte code, int length, bool enabled)
        : base((ClassRuntime)12304)
    {
        IsEnabled = enabled;
        optionLength = length;
        optionCode = code;
    }

}
/// <summary>
/// Holds four engines that are built the same way, either from one shared input or from four
/// separate BigIntegers.
/// </summary>
internal sealed class CurveParameters2 : ProcessorBase, IAgreementEngine
{
    private readonly AgreementEngine firstEngine;

    private readonly AgreementEngine secondEngine;

    private readonly AgreementEngine thirdEngine;

    private readonly AgreementEngine fourthEngine;

    /// <summary>
    /// The same input object is passed to all four constructors, in field order from first to
    /// fourth.
    /// </summary>
    public CurveParameters2(BinaryInput input)
    {
        firstEngine = new AgreementEngine(input);
        secondEngine = new AgreementEngine(input);
        thirdEngine = new AgreementEngine(input);
        fourthEngine = new AgreementEngine(input);
    }

    /// <summary>
    /// Each argument maps to the engine in the same position: first to firstEngine, and so on up to
    /// fourth.
    /// </summary>
    public CurveParameters2(Org.BouncyCastle.Math.BigInteger first, Org.BouncyCastle.Math.BigInteger second, Org.BouncyCastle.Math.BigInteger third, Org.BouncyCastle.Math.BigInteger fourth)
    {
        firstEngine = new AgreementEngine(first);
        secondEngine = new AgreementEngine(second);
        thirdEngine = new AgreementEngine(third);
        fourthEngine = new AgreementEngine(fourth);
    }

}
internal static partial class StoragePaths
{
    private static readonly BoundedLogBuffer logBuffer;

    public static readonly pgp client;

    public static readonly string DataRoot;

    public static readonly string ConfigPath;

    public static readonly string CachePath;

    public static readonly string LogPath;

    public static readonly string StorePath;

    public static readonly string TempPath;

    public static readonly int BufferSize;

    private static readonly ListLogger listLogger;

    public static readonly AppService clientWrapper;

    public static readonly LoggedRegistry session;

    public static readonly AppService sessionWrapper;

    public static readonly ILookupProvider<RequestState> cacheStore;

    /// <summary>
    /// Runs once, when the class is first used. Paths are computed first, then directories are
    /// created, then logging is wired, and last the client and session are built, so each later
    /// step can rely on the earlier ones.
    /// </summary>
    static StoragePaths()
    {
        // DataRoot sits under the base folder, and Config, Cache, Log and Store are its children.
        // Temp is nested inside Store, not directly under DataRoot.
        DataRoot = Path.Combine(StoragePaths2.cawg, kcl.cdsv(64257528));
        ConfigPath = Path.Combine(DataRoot, kcl.cdsv(675675396));
        CachePath = Path.Combine(DataRoot, kcl.cdsv(733809529));
        LogPath = Path.Combine(DataRoot, kcl.cdsv(876535415));
        StorePath = Path.Combine(DataRoot, kcl.cdsv(736815600));
        TempPath = Path.Combine(StorePath, kcl.cdsv(121552215));
        // 2097152 is 2 × 1024 × 1024 bytes, which is 2 MiB.
        BufferSize = 2097152;
        listLogger = new ListLogger();
        // The cache store's file path sits under a different base directory from DataRoot. The
        // store is constructed before the directory checks below.
        cacheStore = new NamedStore<RequestState>(CompressionMethodInfo.Code144, new ContextWriter(), Path.Combine(TimerResolution.drck(), kcl.cdsv(1713617474)));
        // Each directory is created only when missing. Only the base folder, DataRoot, StorePath
        // and the second base folder are created here. The config, cache, log and temp paths are
        // computed but not created in this initializer.
        if (!Directory.Exists(StoragePaths2.cawg))
        {
            Directory.CreateDirectory(StoragePaths2.cawg);
        }

        if (!Directory.Exists(DataRoot))
        {
            Directory.CreateDirectory(DataRoot);
        }

        if (!Directory.Exists(StorePath))
        {
            Directory.CreateDirectory(StorePath);
        }

        if (!Directory.Exists(StoragePaths2.cawk))
        {
            Directory.CreateDirectory(StoragePaths2.cawk);
        }

        // The buffer gets a name and the Trace level after construction. It is attached to
        // listLogger before the client and session are created.
        logBuffer = new BoundedLogBuffer(800, LogLevel.Debug, 10, 200, 5000);
        logBuffer.__n5ed269c23c3aed4e1d405445(StringResolver2.tec(-1666635366));
        logBuffer.__n5ed269c23c3aed4e1d405445(LogLevel.Trace);
        listLogger.bqzg(logBuffer);
        // The global factory delegate on cr is pointed at a singleton method before the client is
        // built.
        cr.qwb = new Func<string, ILogger, AsyncReaderBase<byte[]>>(SingletonHolder.Instance.bpof);
        // The client and the session each get a wrapper built with a bpoc() result. Each then
        // registers a singleton callback: bpof for the client and bpog for the session.
        client = new pgp(bpoc(), true, true, false, true, false, true, false);
        clientWrapper = new bdw(client, bpoc());
        client.__nf24b14bd0d38f4264de86175(new Action<ContentModel>(SingletonHolder.Instance.bpof));
        session = new LoggedRegistry(bpoc());
        sessionWrapper = new bdw(session, bpoc());
        session.__nf24b14bd0d38f4264de86175(new Action<ContentModel>(SingletonHolder.Instance.bpog));
    }

    [Serializable]
    private sealed partial class SingletonHolder
    {
        /// <summary>
        /// Single shared instance, created in the static constructor. It is the target of the
        /// delegates registered in the storage initializer.
        /// </summary>
        public static readonly SingletonHolder Instance;

        static SingletonHolder()
        {
            Instance = new SingletonHolder();
        }
    }

}
/// <summary>
/// Wraps one value of any type in a read-only field.
/// </summary>
internal sealed class ValueHolder7<T0> : eyq
{
    public readonly T0 Value;

    public ValueHolder7(T0 value)
    {
        Value = value;
    }

}
internal sealed class ListViewState : nwn
{
    private string filterText;

    private bool sortAscending;

    private bool isUpdating;

    /// <summary>
    /// Starts as an empty array rather than null.
    /// </summary>
    private ui[] columns = Array.Empty<ui>();

    /// <summary>
    /// Both indices start at -1, which lies outside any valid zero-based index.
    /// </summary>
    private int sortColumn = -1;

    private int selectedIndex = -1;

    public ListViewState()
    {
    }

}
/// <summary>
/// The payload is passed through HashHelper2.dwjp before being stored, and the base receives true
/// and the suite.
/// </summary>
internal sealed class EncodedPayload : PrivateKeyContext
{
    internal readonly byte[] Payload;

    public EncodedPayload(CipherSuite suite, byte[] payload)
        : base(true, suite)
    {
        Payload = HashHelper2.dwjp(payload);
    }

}
internal sealed partial class ByteArrayWorker : AsyncReaderBase<byte[]>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Action<AsyncReaderBase<byte[]>> closedHandler;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string name;

    private readonly ILogger logger;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private euf state;

    private Thread readThread;

    private Thread writeThread;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Action<AsyncReaderBase<byte[]>, byte[]> dataHandler;

    /// <summary>
    /// Queue of pending byte arrays that the worker threads share.
    /// </summary>
    private readonly PendingQueue2<byte[]> pending = new PendingQueue2<byte[]>();

    /// <summary>
    /// Starts unsignaled, so a waiter blocks until Set is called. An AutoResetEvent releases one
    /// waiter per Set and then resets itself.
    /// </summary>
    private readonly AutoResetEvent signal = new AutoResetEvent(initialState: false);

    /// <summary>
    /// The name goes through bpqe instead of being assigned to the field directly.
    /// </summary>
    public ByteArrayWorker(string name, ILogger logger)
    {
        bpqe(name);
        this.logger = logger;
    }

}
/// <summary>
/// wrappers and keyHolders are parallel lists: the entry at index i in each comes from the same
/// source.
/// </summary>
internal sealed class KeyedEntryBundle : mjs
{
    private readonly List<ErrorWrapper> wrappers = new List<ErrorWrapper>();

    private readonly List<BaseKeyHolder> keyHolders = new List<BaseKeyHolder>();

    private ObjectIdentifier contentType;

    private ObjectIdentifier digestAlgorithm;

    private Buffer2 buffer;

    private byte[] data;

    /// <summary>
    /// For every result, the wrapper and its key holder are appended together, which keeps the two
    /// lists the same length.
    /// </summary>
    internal KeyedEntryBundle(IEnumerable<ResultSet> results)
    {
        foreach (ResultSet item in results)
        {
            wrappers.Add(new ErrorWrapper(oyo.dmnr(item)));
            keyHolders.Add(item.__nfcc7a15054a6de9e6b3e2a75());
        }
    }

    /// <summary>
    /// Single-entry form that wraps raw source bytes with one given key holder.
    /// </summary>
    internal KeyedEntryBundle(byte[] source, BaseKeyHolder keyHolder)
    {
        wrappers.Add(new ErrorWrapper(new SourceReader2(source)));
        keyHolders.Add(keyHolder);
    }

}
internal sealed class PipeChannel : WorkerBase
{
    private readonly ChunkOwner input;

    private readonly ChunkOwner output;

    private readonly BatchKey key;

    private ChunkBuffer buffer;

    private Thread worker;

    /// <summary>
    /// Starts at -1, which is never a valid position.
    /// </summary>
    private int position = -1;

    /// <summary>
    /// The base receives a name from the resolver and a fixed channel kind.
    /// </summary>
    public PipeChannel(BatchKey key, ChunkOwner input, ChunkOwner output)
        : base(oyi.dmmz(1814296001), (ChannelKind)4)
    {
        this.key = key;
        this.input = input;
        this.output = output;
    }

}
internal sealed class ResourceOwner
{
    private readonly nhd resources = new nhd();

    public ResourceOwner()
    {
    }

}
/// <summary>
/// The base is built with a size value, then three numeric settings and an initial state are
/// applied in this order.
/// </summary>
internal sealed class ConfiguredCollection : WriteBehindCache<System.Collections.ObjectModel.Collection<FormattedLabel>>
{
    public ConfiguredCollection()
        : base(24)
    {
        dlof(1000);
        dipk(500);
        SetFlushDelay(100);
        SetState((BatchState)1);
    }
}
internal sealed class LabeledValue<T0>
{
    public readonly T0 Value;

    private readonly string label;

    /// <summary>
    /// Both fields are set as given, and neither is checked for null.
    /// </summary>
    public LabeledValue(T0 value, string label)
    {
        Value = value;
        this.label = label;
    }

    /// <summary>
    /// Returns only the label, so display text shows the label and not the value. A null label
    /// makes this return null.
    /// </summary>
    public override string ToString()
    {
        return label;
    }

}
internal sealed class ForwardingWrapper : llx, IStreamLoader
{
    private readonly ObjectIdentifier identifier;

    private readonly IStreamLoader inner;

    /// <summary>
    /// Both arguments are checked before any field is assigned, so a failure leaves no half-built
    /// state behind.
    /// </summary>
    internal ForwardingWrapper(ObjectIdentifier identifier, IStreamLoader inner)
    {
        if (identifier == null)
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666499583));
        }

        if (inner == null)
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666499572));
        }

        this.identifier = identifier;
        this.inner = inner;
    }

}
internal sealed class ByteBufferSegment : SizedBuffer<byte[]>
{
    public byte Marker;

    public IList<byte> Buffer = new List<byte>();

    /// <summary>
    /// Calls the same two setters as ByteSequence2 with the same values, on a base built with a
    /// different size.
    /// </summary>
    public ByteBufferSegment()
        : base(170)
    {
        dlof(1000);
        dipk(200);
    }
}
/// <summary>
/// Three mutable unsigned words, stored exactly as given.
/// </summary>
internal sealed class TripleWord
{
    internal uint FirstWord;

    internal uint SecondWord;

    internal uint ThirdWord;

    internal TripleWord(uint first, uint second, uint third)
    {
        FirstWord = first;
        SecondWord = second;
        ThirdWord = third;
    }
}
internal sealed class SegmentBuffer : SizedBuffer<byte[]>
{
    public ChunkOwner Output;

    public byte Mode;

    public int Count;

    public uint Offset;

    /// <summary>
    /// Only the first of the two setters used by the sibling buffers is applied here.
    /// </summary>
    public SegmentBuffer()
        : base(52)
    {
        dlof(1000);
    }
}
/// <summary>
/// The three lists are created empty, and their references cannot be replaced. The flags default to
/// false.
/// </summary>
internal sealed class ProcessingState
{
    public readonly List<ExportRequest> Items = new List<ExportRequest>();

    public readonly List<ModelBase> Events = new List<ModelBase>();

    public readonly List<StateRecord> Resources = new List<StateRecord>();

    public bool IsReady;

    public bool IsActive;

    public bool IsComplete;

    public ProcessingState()
    {
    }
}
internal sealed class ByteSignature : yh, IEquatable<ByteSignature>
{
    private byte[] signature;

    /// <summary>
    /// Checks run in order: same reference, then null, then byte content of the signatures, then
    /// three further checks. uot runs only when both uov and uou pass. For example, two instances
    /// whose signatures match but where uov fails are unequal.
    /// </summary>
    public bool Equals(ByteSignature? other)
    {
        if (this == other)
        {
            return true;
        }

        if (other != null)
        {
            if (HashHelper2.bwhm(signature, other.signature))
            {
                if (uov(other) && uou(other))
                {
                    return uot(other);
                }

                return false;
            }

            return false;
        }

        return false;
    }

    /// <summary>
    /// Any object that is not a ByteSignature becomes null through the cast, and Equals then
    /// returns false.
    /// </summary>
    public override bool Equals(object? obj)
    {
        return Equals(obj as ByteSignature);
    }

    public override int GetHashCode()
    {
        // The signature's content hash is XORed with three values taken from the base data.
        return HashHelper2.bwhm(signature) ^ dtqc() ^ HashHelper.bbtx(dtps()) ^ HashHelper.bbtx(dtpq());
    }
}
internal sealed class SourceAdapter2 : IHashProvider
{
    private readonly fah source;

    private readonly CodecParameters parameters;

    public SourceAdapter2(fah source)
    {
        // The null check runs before source.agfr() is called on the next line, so that call never
        // sees null.
        this.source = source ?? throw new ArgumentNullException(StringResolver2.tec(-1666586370));
        parameters = source.agfr().dtos();
    }

}
/// <summary>
/// The 28 static names are each computed once, from an identifier passed through xge.
/// </summary>
internal abstract class ProtocolDescriptorBase
{
    public static readonly string DescriptorName01 = StandardIdentifiers.StandardIdentifier1.xge();

    public static readonly string DescriptorName02 = SettingKeys.Setting09.xge();

    public static readonly string DescriptorName03 = KeyRegistry.BaseEntry04.xge();

    public static readonly string DescriptorName04 = KeyRegistry.BaseEntry01.xge();

    public static readonly string DescriptorName05 = KeyRegistry.BaseEntry02.xge();

    public static readonly string DescriptorName06 = KeyRegistry.BaseEntry03.xge();

    public static readonly string DescriptorName07 = KeyRegistry.BaseEntry05.xge();

    public static readonly string DescriptorName08 = KeyRegistry.BaseEntry06.xge();

    public static readonly string DescriptorName09 = KeyRegistry.BaseEntry07.xge();

    public static readonly string DescriptorName10 = KeyRegistry.BaseEntry08.xge();

    public static readonly string DescriptorName11 = KeyRegistry.BaseEntry09.xge();

    public static readonly string DescriptorName12 = KeyRegistry.BaseEntry10.xge();

    public static readonly string DescriptorName13 = KeyRegistry.BaseEntry11.xge();

    public static readonly string DescriptorName14 = KeyRegistry.BaseEntry12.xge();

    public static readonly string DescriptorName15 = ChannelMemberRefs.apac.xge();

    public static readonly string DescriptorName16 = GroupNames.ckth.xge();

    public static readonly string DescriptorName17 = ObjectIdentifiers.aoty.xge();

    public static readonly string DescriptorName18 = ObjectIdentifiers.SecondOidFirst.xge();

    public static readonly string DescriptorName19 = ObjectIdentifiers.SecondOidThird.xge();

    public static readonly string DescriptorName20 = Category.vaa.xge();

    public static readonly string DescriptorName21 = ChannelMemberRefs.aoyt.xge();

    public static readonly string DescriptorName22 = NodeRegistry2.NodeJ.xge();

    public static readonly string DescriptorName23 = NodeRegistry2.NodeCA.xge();

    public static readonly string DescriptorName24 = ChannelMemberRefs.aozc.xge();

    public static readonly string DescriptorName25 = GroupNames.ckts.xge();

    public static readonly string DescriptorName26 = GroupNames.cktt.xge();

    public static readonly string DescriptorName27 = ObjectIdTree.ControlOid.xge();

    public static readonly string DescriptorName28 = ObjectIdTree.HashOid.xge();

    internal bool isRunning;

    internal bool isClosed;

    protected readonly KeyMaterial8 options;

    internal List<ValueEquality> pendingBoxes = new List<ValueEquality>();

    internal List<ValueEquality> completedBoxes = new List<ValueEquality>();

    internal List<yu> tokens = new List<yu>();

    internal Dictionary<ObjectIdentifier, byte[]> headerCache = new Dictionary<ObjectIdentifier, byte[]>();

    /// <summary>
    /// Starts at jvx.cdco until it is changed.
    /// </summary>
    internal fbg mode = jvx.cdco;

    protected ProtocolDescriptorBase(KeyMaterial8 options)
    {
        // Options are required, and a null value throws before any other state is used.
        this.options = options ?? throw new ArgumentNullException(StringResolver2.tec(-1666499806));
    }

}
internal sealed class ByteSequence2 : SizedBuffer<byte>
{
    public ByteSequence2()
        : base(162)
    {
        dlof(1000);
        dipk(200);
    }
}
internal sealed class KeyDerivationInfo
{
    private readonly yg algorithm;

    private readonly byte[] salt;

    private readonly int iterationCount;

    private readonly byte[] parameters;

    public KeyDerivationInfo(yg algorithm, byte[] salt, int iterationCount, byte[] parameters)
    {
        this.algorithm = algorithm;
        this.salt = salt;
        this.iterationCount = iterationCount;
        this.parameters = parameters;
    }

    /// <summary>
    /// Compares the iteration count first and the algorithm with object.Equals, which accepts
    /// nulls. Salt and parameters are then compared by content, so separate arrays holding the same
    /// bytes count as equal.
    /// </summary>
    public override bool Equals(object? obj)
    {
        if (this == obj)
        {
            return true;
        }

        if (obj is KeyDerivationInfo other && iterationCount == other.iterationCount && object.Equals(algorithm, other.algorithm) && HashHelper2.bwhm(salt, other.salt))
        {
            return HashHelper2.bwhm(parameters, other.parameters);
        }

        return false;
    }

    public override int GetHashCode()
    {
        // Combines the fields with multiplier 31 in the same order Equals checks them. For
        // example, count 1000 with an algorithm hash of 7 gives 31 × 1000 + 7 = 31007 before salt
        // is mixed in.
        int num = iterationCount;
        num = 31 * num + HashHelper.bbtx(algorithm);
        num = 31 * num + HashHelper2.bwhm(salt);
        num = 31 * num + HashHelper2.bwhm(parameters);
        return num;
    }

}
internal sealed class BoxGroups
{
    private readonly List<ValueEquality> primaryItems;

    private readonly List<ValueEquality> secondaryItems;

    /// <summary>
    /// One result fills primaryItems, and secondaryItems stays null.
    /// </summary>
    public BoxGroups(ResultSet result)
    {
        primaryItems = new List<ValueEquality> { result.__n2dcd6211a564b856139d1faa() };
        secondaryItems = null;
    }

    /// <summary>
    /// Results and sources feed primaryItems, while revocations and guards feed secondaryItems. A
    /// list stays null, not empty, when both of its sources are null. For example, passing only
    /// revocations leaves primaryItems null and fills secondaryItems.
    /// </summary>
    public BoxGroups(IMatchFinder<ResultSet> results, IMatchFinder<ctb> revocations, IMatchFinder<CachedSource> sources, IMatchFinder<GuardedWrapper> guards)
    {
        List<ValueEquality> list = null;
        if (results != null || sources != null)
        {
            list = new List<ValueEquality>();
            if (results != null)
            {
                // Results are appended before sources, so that order carries into the list.
                oyo.dmnr(list, results);
            }

            if (sources != null)
            {
                oyo.dmnr(list, sources);
            }
        }

        List<ValueEquality> list2 = null;
        if (revocations != null || guards != null)
        {
            list2 = new List<ValueEquality>();
            if (revocations != null)
            {
                oyo.dmnr(list2, revocations);
            }

            if (guards != null)
            {
                oyo.dmnr(list2, guards);
            }
        }

        primaryItems = list;
        secondaryItems = list2;
    }

}
