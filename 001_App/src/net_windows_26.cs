/*
 * Declares independent internal types whose constructors mostly store their arguments or fill
 * static lookup tables. These include per-id key and salt byte tables, a tree of object
 * identifiers derived from one root, and field elements that check a big integer against a fixed
 * modulus before turning it into limbs. There is also a serial port reader with default line
 * settings and paired read and write queues, and a registry mapping names and identifiers to
 * signature handler singletons. Static tables are built in static constructors, so each is filled
 * once, on first use of its type, and shared by every caller. Argument checks throw before any
 * field is assigned, so a failed construction leaves no half-filled instance.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Xml;
using Microsoft.Extensions.Logging;

/// <summary>
/// Builds its five tables once in the static constructor; every lookup after that reads the same
/// shared dictionaries.
/// </summary>
internal static class KeyTables17
{
    /// <summary>
    /// Created as a list of 16 elements, so it already has Count 16 and can still grow, unlike a
    /// fixed array.
    /// </summary>
    private static readonly List<byte> masterKey;

    /// <summary>
    /// Uses the same five integer ids as salts, so any id that has a salt also has a key.
    /// </summary>
    private static readonly Dictionary<int, byte[]> keys;

    private static readonly Dictionary<int, byte[]> salts;

    /// <summary>
    /// Created empty, and no shown code adds to it.
    /// </summary>
    private static readonly Dictionary<int, byte[]> cache;

    /// <summary>
    /// The default UnicodeEncoding constructor gives UTF-16 little-endian with a byte order mark.
    /// </summary>
    private static readonly UnicodeEncoding encoding;

    /// <summary>
    /// Uses indexer assignment, so a repeated id would overwrite the earlier array instead of
    /// throwing, and the order in which ids are added has no effect.
    /// </summary>
    static KeyTables17()
    {
        masterKey = new List<byte>(new byte[16]);
        keys = new Dictionary<int, byte[]>();
        salts = new Dictionary<int, byte[]>();
        cache = new Dictionary<int, byte[]>();
        encoding = new UnicodeEncoding();
        // For example, id 357679586 gets a 20-byte salt here and a 32-byte key further down; it is
        // the only id whose key is 32 bytes rather than 16.
        salts[357679586] = new byte[20];
        salts[229402229] = new byte[8];
        salts[967288865] = new byte[10];
        keys[967288865] = new byte[16];
        salts[33452011] = new byte[2];
        keys[33452011] = new byte[16];
        keys[229402229] = new byte[16];
        keys[357679586] = new byte[32];
        keys[712009655] = new byte[16];
        salts[712009655] = new byte[4];
    }
}
public sealed partial class TimedLabel
{
    public readonly DateTime CreatedAt;

    public readonly int Version;

    public readonly string Label;

    /// <summary>
    /// Label stays null with this overload, and the source object goes to cvqt instead.
    /// </summary>
    public TimedLabel(DateTime createdAt, int version, hsq source)
    {
        CreatedAt = createdAt;
        Version = version;
        cvqt = source;
    }

    /// <summary>
    /// Sets Label directly and leaves cvqt untouched, so exactly one of the two is set, depending
    /// on which constructor was used.
    /// </summary>
    public TimedLabel(DateTime createdAt, int version, string label)
    {
        CreatedAt = createdAt;
        Version = version;
        Label = label;
    }
}
internal sealed class LegacyKeyParameter : hxq
{
    /// <summary>
    /// Holds its own clone of the key, so later writes to the caller's array do not reach it.
    /// </summary>
    private readonly byte[] keyBytes;

    /// <summary>
    /// The attribute makes the compiler warn every caller and points them to FromEncoding.
    /// </summary>
    [Obsolete("Use 'FromEncoding' instead")]
    public LegacyKeyParameter(kig parameters, byte[] key)
        : base(false, parameters)
    {
        // The base constructor has already run with these parameters by the time this check runs,
        // so it receives null as well when parameters is null.
        if (parameters == null)
        {
            throw new ArgumentNullException(qm.tec(-1666584912));
        }
        if (key == null)
        {
            throw new ArgumentNullException(qm.tec(-1666584901));
        }
        // The key length must equal cfar() exactly; for example, if cfar() returns 32, a 16-byte
        // key throws here and nothing is stored.
        if (key.Length != parameters.cfar())
        {
            throw new ArgumentException(qm.tec(-1666554423), qm.tec(-1666585018));
        }
        keyBytes = (byte[])key.Clone();
    }
}
/// <summary>
/// Only algorithm and holder are set; state and data keep their default values until something
/// assigns them.
/// </summary>
internal sealed class SessionContext2
{
    private readonly AlgorithmId algorithm;

    private readonly ValueHolder10 holder;

    private djb state;

    private ByteBlob2 data;

    public SessionContext2(AlgorithmId algorithm, ValueHolder10 holder)
    {
        this.algorithm = algorithm;
        this.holder = holder;
    }
}
/// <summary>
/// Decides once, when the type is first used, whether a named type can be resolved, and keeps the
/// result for the rest of the process.
/// </summary>
internal static class RuntimeProbe
{
    private static readonly bool isAvailable;

    static RuntimeProbe()
    {
        try
        {
            // Type.GetType returns null for a name it cannot find, which gives false; the catch
            // below also turns any exception from resolution into false instead of failing type
            // initialisation.
            object? obj = Type.GetType(qm.tec(-1666976136));
            isAvailable = obj != null;
        }
        catch
        {
            isAvailable = false;
        }
    }
}
/// <summary>
/// The base constructor runs first with 201, then dlof and bsbh get the same two values used by the
/// other envelope types in this file.
/// </summary>
internal sealed class ParameterSetA : BaseEnvelope
{
    public ParameterSetA()
        : base(201)
    {
        dlof(1000);
        bsbh(200);
    }
}
internal sealed partial class PrimeFieldElement2 : FieldElementBase
{
    /// <summary>
    /// Built with sign 1, so the bytes from bblt are read as a non-negative magnitude; every
    /// constructor check compares against this one shared value.
    /// </summary>
    public static readonly Org.BouncyCastle.Math.BigInteger Modulus = new Org.BouncyCastle.Math.BigInteger(1, Base64Helper.bblt(qm.tec(-1666961701)));

    /// <summary>
    /// GetHashCode reads 8 words starting at index 0, so the array must hold at least 8 words.
    /// </summary>
    protected internal readonly uint[] Limbs;

    /// <summary>
    /// Accepts only values in the range zero up to Modulus minus one; null, a negative dzfn()
    /// result, or a value equal to or above Modulus throws before Limbs is assigned.
    /// </summary>
    public PrimeFieldElement2(Org.BouncyCastle.Math.BigInteger value)
    {
        if (value == null || value.dzfn() < 0 || value.CompareTo(Modulus) >= 0)
        {
            throw new ArgumentException(qm.tec(-1666560387), qm.tec(-1666560469));
        }
        Limbs = MaskWordTables.dowy(value);
    }

    public PrimeFieldElement2()
    {
        Limbs = Generator.cddu();
    }

    /// <summary>
    /// Keeps the given array itself rather than a copy, so the caller must not change it
    /// afterwards.
    /// </summary>
    protected internal PrimeFieldElement2(uint[] limbs)
    {
        Limbs = limbs;
    }

    /// <summary>
    /// The as cast gives null for any object that is not this type, and that null is what the
    /// helper receives.
    /// </summary>
    public override bool Equals(object? other)
    {
        return __n9f24287822a3e11faa3492bf(other as PrimeFieldElement2);
    }

    /// <summary>
    /// XORs the shared modulus hash with a hash of limbs 0 to 7, so two elements with equal limbs
    /// always hash alike.
    /// </summary>
    public override int GetHashCode()
    {
        return Modulus.GetHashCode() ^ HashHelper2.bwhm(Limbs, 0, 8);
    }
}
/// <summary>
/// Static initialisers run in the order they appear, so each parent identifier must be declared
/// above its children; moving a child above its parent would call a method on null and throw during
/// type initialisation.
/// </summary>
internal abstract class ObjectIdTree
{
    public static readonly ObjectIdentifier RootOid = new ObjectIdentifier(qm.tec(-1666970146));

    /// <summary>
    /// Most branches below are children of IsoOid and not of RootOid directly.
    /// </summary>
    public static readonly ObjectIdentifier IsoOid = RootOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666946809));

    public static readonly ObjectIdentifier OrgOid = IsoOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666970130));

    public static readonly ObjectIdentifier StandardOid = IsoOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666970118));

    public static readonly ObjectIdentifier RegistrationOid = IsoOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666970234));

    public static readonly ObjectIdentifier ExtensionOid = IsoOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666970222));

    public static readonly ObjectIdentifier ControlOid = IsoOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666970210));

    public static readonly ObjectIdentifier HashOid = IsoOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666970198));

    public static readonly ObjectIdentifier CipherOid = IsoOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666970186));

    public static readonly ObjectIdentifier SignatureOid = IsoOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666970302));

    public static readonly ObjectIdentifier NistOid = IsoOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666970290));

    /// <summary>
    /// The Nist, Ec and Pkcs branches pass the same arguments for their hash and signature
    /// children, so, for example, NistHashOid and EcHashOid differ only in their parent.
    /// </summary>
    public static readonly ObjectIdentifier NistHashOid = NistOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666946809));

    public static readonly ObjectIdentifier NistSignatureOid = NistOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666980789));

    public static readonly ObjectIdentifier EcOid = IsoOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666970280));

    public static readonly ObjectIdentifier EcHashOid = EcOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666946809));

    public static readonly ObjectIdentifier EcSignatureOid = EcOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666980789));

    public static readonly ObjectIdentifier EcCurveOid = EcOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666946857));

    public static readonly ObjectIdentifier EcPointOid = EcOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666946849));

    public static readonly ObjectIdentifier PkcsOid = IsoOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666970268));

    public static readonly ObjectIdentifier PkcsHashOid = PkcsOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666946809));

    public static readonly ObjectIdentifier PkcsSignatureOid = PkcsOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666980789));

    public static readonly ObjectIdentifier PkcsCipherOid = PkcsOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666946857));

    public static readonly ObjectIdentifier PkcsExtensionOid = IsoOid.__n5679ca703d5d08c21b79cbda(qm.tec(-1666970256));
}
/// <summary>
/// Starts with caching on and both stores empty; derived classes must supply both FindRecords
/// overloads.
/// </summary>
internal abstract class LookupCacheBase : IRecordFinder
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool cacheEnabled;

    /// <summary>
    /// A concurrent dictionary, so several threads can add or read query results without their own
    /// locking.
    /// </summary>
    private readonly ConcurrentDictionary<string, List<DockItem>> recordsByQuery;

    /// <summary>
    /// Two-level lookup: first by status, then by string key, giving at most one record for each
    /// pair.
    /// </summary>
    private readonly Dictionary<StatusCode3, Dictionary<string, DockItem>> recordsByStatus;

    protected LookupCacheBase()
    {
        cacheEnabled = true;
        recordsByQuery = new ConcurrentDictionary<string, List<DockItem>>();
        recordsByStatus = new Dictionary<StatusCode3, Dictionary<string, DockItem>>();
    }

    /// <summary>
    /// The predicate defaults to null, so callers can ask for every record matching the query.
    /// </summary>
    public abstract List<DockItem> FindRecords(string query, Func<DockItem, bool>? predicate = null);

    /// <summary>
    /// Follows the try-get pattern: the return value says whether a record was found, and record
    /// may be null when it was not.
    /// </summary>
    public abstract bool FindRecords(StatusCode3 status, string key, out DockItem? record);

    private sealed class SearchClosure
    {
        public ItemSelector Query;
    }

    private sealed class ScopeClosure
    {
        public DockItemFilter Scope;
    }
}
/// <summary>
/// The constructor only sets line defaults and creates the queues; the port and the three threads
/// are not created here.
/// </summary>
internal sealed class SerialPortReader : AsyncReaderBase<byte[]>
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Action<AsyncReaderBase<byte[]>> closedHandler;

    public string PortName;

    public int BaudRate;

    public int DataBits;

    public Parity Parity;

    public StopBits StopBits;

    public Handshake Handshake;

    public bool IsOpen;

    public bool IsReading;

    public int ReadTimeout;

    public int WriteTimeout;

    public int ReadBufferSize;

    public int WriteBufferSize;

    public int ReadCount;

    public byte[]? Buffer;

    private readonly ILogger log;

    private SerialPort? port;

    private Thread? readThread;

    private Thread? writeThread;

    private Thread? dispatchThread;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Action<AsyncReaderBase<byte[]>, byte[]> dataReceivedHandler;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool disposed;

    private readonly PendingQueue2<byte[]> readQueue;

    private readonly AutoResetEvent readSignal;

    private readonly PendingQueue2<byte[]> writeQueue;

    private readonly AutoResetEvent writeSignal;

    public SerialPortReader(ILogger logger)
    {
        log = logger;
        PortName = obj.disz(1918300008);
        // Defaults are 9600 baud with 8 data bits, no parity and one stop bit, and no flow
        // control.
        BaudRate = 9600;
        DataBits = 8;
        Parity = Parity.None;
        StopBits = StopBits.One;
        Handshake = Handshake.None;
        // -1 is SerialPort's infinite timeout, so reads and writes wait with no time limit unless
        // these values are changed.
        ReadTimeout = -1;
        WriteTimeout = -1;
        ReadBufferSize = 4096;
        WriteBufferSize = 2048;
        readQueue = new PendingQueue2<byte[]>();
        // AutoResetEvent starts unsignalled, so a thread waiting on it blocks until Set; each Set
        // wakes one waiter and then resets itself.
        readSignal = new AutoResetEvent(initialState: false);
        writeQueue = new PendingQueue2<byte[]>();
        // The write queue and its signal mirror the read pair, so each direction has its own queue
        // and its own wake-up event.
        writeSignal = new AutoResetEvent(initialState: false);
    }
}
/// <summary>
/// Same set-up as the other envelope types, except for the value 229 passed to the base
/// constructor.
/// </summary>
internal sealed class ParameterSetB : BaseEnvelope
{
    public ParameterSetB()
        : base(229)
    {
        dlof(1000);
        bsbh(200);
    }
}
/// <summary>
/// The constructor passes DefaultModulus to the base, then sets the coefficients, order, cofactor
/// and coordinate system.
/// </summary>
internal sealed class CurveParameters4 : PrimalityCache
{
    public static readonly Org.BouncyCastle.Math.BigInteger DefaultModulus = amg.wjm;

    protected readonly fmy fieldOps;

    /// <summary>
    /// A single-element array built once and shared by every instance.
    /// </summary>
    private static readonly FieldElement3[] defaultCoordinates = new FieldElement3[1]
    {
        new amg(Org.BouncyCastle.Math.BigInteger.dsbe)
    };

    /// <summary>
    /// Keeps the table array it is given, without copying it, together with the curve and a size.
    /// </summary>
    private sealed class PrecomputedMultiplier : ItemCollection
    {
        private readonly CurveParameters4 curve;

        private readonly uint[] table;

        private readonly int size;

        internal PrecomputedMultiplier(CurveParameters4 curve, uint[] table, int size)
        {
            this.curve = curve;
            this.table = table;
            this.size = size;
        }
    }

    public CurveParameters4()
        : base(DefaultModulus, true)
    {
        // Passes this before A, B and Order are set, so fmy's constructor sees the curve before
        // those values exist.
        fieldOps = new fmy(this, null, null);
        CoefficientA2 = CreateFieldElement(new Org.BouncyCastle.Math.BigInteger(1, Base64Helper.bblt(qm.tec(-1666450565))));
        CoefficientB2 = CreateFieldElement(new Org.BouncyCastle.Math.BigInteger(1, Base64Helper.bblt(qm.tec(-1666450630))));
        // Read with sign 1, so the bytes form a non-negative magnitude, the same way as the
        // coefficients.
        Order = new Org.BouncyCastle.Math.BigInteger(1, Base64Helper.bblt(qm.tec(-1666450695)));
        Cofactor2 = Org.BouncyCastle.Math.BigInteger.dsbe;
        CoordinateSystem2 = 2;
    }
}
/// <summary>
/// Stores four integers without checking them, so zero or negative values are kept as given.
/// </summary>
internal sealed class GridDimensions : ValueEquality
{
    [Serializable]
    private sealed class DelegateCache
    {
        public static readonly DelegateCache Instance = new DelegateCache();

        public static Func<ValueEquality, ValueEquality>? Factory;
    }

    private readonly int columns;

    private readonly int rows;

    private readonly int columnSpan;

    private readonly int rowSpan;

    public GridDimensions(int columns, int rows, int columnSpan, int rowSpan)
    {
        this.columns = columns;
        this.rows = rows;
        this.columnSpan = columnSpan;
        this.rowSpan = rowSpan;
    }
}
/// <summary>
/// Both sets are built once; all seven secondary codes are also among the nineteen primary codes.
/// </summary>
internal static class SupportedCodeSets
{
    public static readonly HashSet<int> PrimaryCodes;

    public static readonly HashSet<int> SecondaryCodes;

    static SupportedCodeSets()
    {
        HashSet<int> hashSet = new HashSet<int>();
        hashSet.Add(10);
        hashSet.Add(50);
        hashSet.Add(60);
        hashSet.Add(70);
        hashSet.Add(3020);
        hashSet.Add(7010);
        hashSet.Add(7011);
        hashSet.Add(7012);
        hashSet.Add(8030);
        hashSet.Add(11011);
        hashSet.Add(11021);
        hashSet.Add(11062);
        hashSet.Add(12021);
        hashSet.Add(18010);
        hashSet.Add(18011);
        hashSet.Add(21020);
        hashSet.Add(21050);
        hashSet.Add(21051);
        hashSet.Add(30021);
        // readonly stops the field from being reassigned, but the set's contents can still be
        // changed with Add or Remove.
        PrimaryCodes = hashSet;
        HashSet<int> hashSet2 = new HashSet<int>();
        hashSet2.Add(50);
        hashSet2.Add(60);
        hashSet2.Add(70);
        hashSet2.Add(11011);
        hashSet2.Add(11021);
        hashSet2.Add(11062);
        hashSet2.Add(12021);
        SecondaryCodes = hashSet2;
    }
}
internal readonly partial struct ConfigEntry
{
    private readonly int id;

    private readonly string name;

    private readonly int order;

    private readonly AnchorSide anchor;

    private readonly double value;

    private readonly bool enabled;

    private readonly XmlNode? node;

    /// <summary>
    /// Sets node to null directly, while the other fields go through cvvg and cvvh; only order uses
    /// cvvh.
    /// </summary>
    public ConfigEntry(int id, string name, int order, AnchorSide anchor, double value, bool enabled)
    {
        node = null;
        cvvg(id);
        cvvg(name);
        cvvh(order);
        cvvg(anchor);
        cvvg(value);
        cvvg(enabled);
    }

    /// <summary>
    /// Same sequence as the first overload, with node also passed to cvvg instead of being set to
    /// null.
    /// </summary>
    public ConfigEntry(int id, string name, int order, AnchorSide anchor, double value, bool enabled, XmlNode node)
    {
        cvvg(id);
        cvvg(name);
        cvvh(order);
        cvvg(anchor);
        cvvg(value);
        cvvg(enabled);
        cvvg(node);
    }
}
/// <summary>
/// The constructor only stores the two owners, the unit number and the controller id; the buffers
/// and the thread stay null.
/// </summary>
internal sealed class ChannelWorker2 : WorkerBase
{
    private readonly ChunkOwner owner;

    private readonly ChunkOwner unitInfo;

    private readonly byte unitNumber;

    private readonly uint controllerId;

    private ShortBuffer? shortBuffer;

    private ChunkBuffer? chunkBuffer;

    private Thread? workerThread;

    public ChannelWorker2(ChunkOwner owner, ChunkOwner unitInfo, byte unitNo, uint controllerId)
        : base(pbn.dmxt(1098883452), ChannelKind.Controller)
    {
        this.owner = owner;
        this.unitInfo = unitInfo;
        unitNumber = unitNo;
        this.controllerId = controllerId;
    }
}
/// <summary>
/// Checks both arguments before assigning either field, so a null in either one leaves no instance
/// behind.
/// </summary>
internal sealed class OidBoxWrapper : ValueEquality
{
    [Serializable]
    private sealed class FilterCache
    {
        public static readonly FilterCache Instance = new FilterCache();

        public static Func<DataSource2, bool, ValueEquality> Transform;
    }

    private readonly ObjectIdentifier oid;

    private readonly ValueEquality value;

    public OidBoxWrapper(ObjectIdentifier oid, ValueEquality value)
    {
        ObjectIdentifier oidValue = oid;
        if (oid == null)
        {
            throw new ArgumentNullException(qm.tec(-1666971803));
        }
        ValueEquality boxValue = value;
        if (value == null)
        {
            throw new ArgumentNullException(qm.tec(-1666971792));
        }
        this.oid = oidValue;
        this.value = boxValue;
    }
}
/// <summary>
/// The static constructor runs once, before the first use of this type. If any of the calls throws,
/// the type fails to initialise and later uses throw TypeInitializationException.
/// </summary>
internal static class ProviderRegistry
{
    private static readonly Dictionary<StatusCode3, PairDisplay> entries;

    static ProviderRegistry()
    {
        // Created before the calls below, so the dictionary already exists while they run.
        entries = new Dictionary<StatusCode3, PairDisplay>();
        dkf.aqmh();
        awm.yab();
        kxr.cldg();
        fzl.bfgn();
        ioo.bwow();
        idc.brye();
        naj.cwch();
        dbt.aphg();
        aov.wta();
        fpn.bavx();
        iex.bsfw();
        kqa.ckcj();
        anq.won();
        fok.bapg();
        dap.aovf();
        idv.bsao();
        kow.cjwp();
        pla.doid();
        dag.aotj();
        myl.cvxp();
        ang.wms();
        mxq.cvuy();
        fnx.bano();
        czo.anzu();
        amk.wke();
        fnd.balf();
        pjv.dodz();
        nas.cwdq();
        dcf.apiy();
        aom.wsa();
        fpe.bavi();
        kpq.ckbj();
        plv.donz();
        nbb.cweo();
        dcp.apkc();
        apn.wwl();
        fqg.bayh();
        ifp.bvtq();
        kqy.ckfy();
        pmy.dovy();
        nnl.cyja();
    }
}
/// <summary>
/// Stores the logger, interval and minimum level; MaxRetries starts null, and the thread and
/// running flag keep their default values.
/// </summary>
internal sealed class LogFlushScheduler
{
    private readonly ILogger log;

    public TimeSpan Interval;

    public LogLevel MinLevel;

    public int? MaxRetries;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool isRunning;

    private Thread? flushThread;

    public LogFlushScheduler(ILogger logger, TimeSpan interval, LogLevel minLevel)
    {
        log = logger;
        Interval = interval;
        MinLevel = minLevel;
    }
}
internal sealed partial class ModeHolder : BaseEnvelope
{
    /// <summary>
    /// The base gets 222, then dlof and bsbh get the same values as in the other envelope types;
    /// Mode and Port keep their default values.
    /// </summary>
    public ModeHolder()
        : base(222)
    {
        dlof(1000);
        bsbh(200);
    }

    public PortMode Mode;

    public ushort Port;
}
/// <summary>
/// Same null-check-then-assign pattern as OidBoxWrapper, with its own messages for the exceptions.
/// </summary>
internal sealed class TaggedBoxWrapper : ValueEquality
{
    [Serializable]
    private sealed class TransformCache
    {
        public static readonly TransformCache Instance = new TransformCache();

        public static Func<ValueEquality, ValueEquality>? Transform;
    }

    private readonly ObjectIdentifier oid;

    private readonly ValueEquality value;

    public TaggedBoxWrapper(ObjectIdentifier oid, ValueEquality value)
    {
        ObjectIdentifier oidValue = oid;
        if (oid == null)
        {
            throw new ArgumentNullException(qm.tec(-1666468573));
        }
        ValueEquality boxValue = value;
        if (value == null)
        {
            throw new ArgumentNullException(qm.tec(-1666468562));
        }
        this.oid = oidValue;
        this.value = boxValue;
    }
}
/// <summary>
/// Only the marker, the delay and the colour are set; visible starts false, and opacity and alpha
/// start at zero.
/// </summary>
internal sealed class DisplayState
{
    private AxisInfo marker;

    public TimeSpan Delay;

    private Action? shownCallback;

    private Action? hiddenCallback;

    private Action? clickCallback;

    private string? text;

    private int count;

    private byte alpha;

    private double positionX;

    private double positionY;

    private bool visible;

    private double opacity;

    private Color color;

    public DisplayState()
    {
        marker = PointMarker.azem;
        Delay = TimeSpan.Zero;
        color = Color.White;
    }
}
/// <summary>
/// Same set-up as the other envelope types, except for the value 215 passed to the base
/// constructor.
/// </summary>
internal sealed class ParameterSetC : BaseEnvelope
{
    public ParameterSetC()
        : base(215)
    {
        dlof(1000);
        bsbh(200);
    }
}
internal sealed partial class ModularFieldElement2 : FieldElementBase
{
    /// <summary>
    /// Same checks as PrimeFieldElement2 but with its own modulus; the limbs come from dopd and the
    /// hash covers only 5 words.
    /// </summary>
    public static readonly Org.BouncyCastle.Math.BigInteger Modulus = new Org.BouncyCastle.Math.BigInteger(1, Base64Helper.bblt(qm.tec(-1666453206)));

    protected internal readonly uint[] Limbs;

    public ModularFieldElement2(Org.BouncyCastle.Math.BigInteger value)
    {
        if (value == null || value.dzfn() < 0 || value.CompareTo(Modulus) >= 0)
        {
            throw new ArgumentException(qm.tec(-1666567833), qm.tec(-1666567915));
        }
        Limbs = SerpentWordTables.dopd(value);
    }

    public ModularFieldElement2()
    {
        Limbs = ArrayHelper.tqe();
    }

    protected internal ModularFieldElement2(uint[] limbs)
    {
        Limbs = limbs;
    }

    public override bool Equals(object? other)
    {
        return __n64386075be1cba1a42d9042d(other as ModularFieldElement2);
    }

    public override int GetHashCode()
    {
        // Hashes limbs 0 to 4, so the array must hold at least 5 words.
        return Modulus.GetHashCode() ^ HashHelper2.bwhm(Limbs, 0, 5);
    }
}
internal static partial class SignatureAlgorithmRegistry
{
    /// <summary>
    /// Each handler class exposes one shared Instance, and the static constructor below registers
    /// each instance exactly once.
    /// </summary>
    internal sealed class SignatureHandler01 : IHandler2
    {
        internal static readonly IHandler2 Instance = new SignatureHandler01();
    }

    internal sealed class SignatureHandler02 : IHandler2
    {
        internal static readonly IHandler2 Instance = new SignatureHandler02();
    }

    internal sealed class SignatureHandler03 : IHandler2
    {
        internal static readonly IHandler2 Instance = new SignatureHandler03();
    }

    internal sealed class SignatureHandler04 : IHandler2
    {
        internal static readonly IHandler2 Instance = new SignatureHandler04();
    }

    internal sealed class SignatureHandler05 : IHandler2
    {
        internal static readonly IHandler2 Instance = new SignatureHandler05();
    }

    internal sealed class SignatureHandler06 : IHandler2
    {
        internal static readonly IHandler2 Instance = new SignatureHandler06();
    }

    internal sealed class SignatureHandler07 : IHandler2
    {
        internal static readonly IHandler2 Instance = new SignatureHandler07();
    }

    internal sealed class SignatureHandler08 : IHandler2
    {
        internal static readonly IHandler2 Instance = new SignatureHandler08();
    }

    internal sealed class SignatureHandler09 : IHandler2
    {
        internal static readonly IHandler2 Instance = new SignatureHandler09();
    }

    internal sealed class SignatureHandler10 : IHandler2
    {
        internal static readonly IHandler2 Instance = new SignatureHandler10();
    }

    internal sealed class SignatureHandler11 : IHandler2
    {
        internal static readonly IHandler2 Instance = new SignatureHandler11();
    }

    internal sealed class SignatureHandler12 : IHandler2
    {
        internal static readonly IHandler2 Instance = new SignatureHandler12();
    }

    internal sealed class SignatureHandler13 : IHandler2
    {
        internal static readonly IHandler2 Instance = new SignatureHandler13();
    }

    internal sealed class SignatureHandler14 : IHandler2
    {
        internal static readonly IHandler2 Instance = new SignatureHandler14();
    }

    /// <summary>
    /// Uses OrdinalIgnoreCase, so names that differ only in letter case map to the same identifier.
    /// </summary>
    private static readonly Dictionary<string, ObjectIdentifier> oidsByName;

    private static readonly Dictionary<ObjectIdentifier, IHandler2> handlersByOid;

    private static readonly Dictionary<ObjectIdentifier, string> namesByOid;

    /// <summary>
    /// The three dictionaries are created before cvyp runs, because every call relies on them; it
    /// is called fourteen times, once for each handler.
    /// </summary>
    static SignatureAlgorithmRegistry()
    {
        oidsByName = new Dictionary<string, ObjectIdentifier>(StringComparer.OrdinalIgnoreCase);
        handlersByOid = new Dictionary<ObjectIdentifier, IHandler2>();
        namesByOid = new Dictionary<ObjectIdentifier, string>();
        cvyp(qm.tec(-1666469050), ObjectIdentifiers.aoup, SignatureHandler11.Instance);
        cvyp(qm.tec(-1666469028), ObjectIdentifiers.FifthOidSecondSecond, SignatureHandler03.Instance);
        cvyp(qm.tec(-1666469006), ObjectIdentifiers.aour, SignatureHandler01.Instance);
        cvyp(qm.tec(-1666469112), ObjectIdentifiers.aous, SignatureHandler05.Instance);
        cvyp(qm.tec(-1666469090), ObjectIdentifiers.aout, SignatureHandler07.Instance);
        cvyp(qm.tec(-1666469068), ObjectIdentifiers.FifthOidSecondSixth, SignatureHandler09.Instance);
        cvyp(qm.tec(-1666469174), ObjectIdentifiers.FifthOidSecondSeventh, SignatureHandler13.Instance);
        cvyp(qm.tec(-1666469152), ObjectIdentifiers.FifthOidSecondEighth, SignatureHandler12.Instance);
        cvyp(qm.tec(-1666469130), ObjectIdentifiers.FifthOidSecondNinth, SignatureHandler04.Instance);
        cvyp(qm.tec(-1666469236), ObjectIdentifiers.aouy, SignatureHandler02.Instance);
        cvyp(qm.tec(-1666469214), ObjectIdentifiers.FifthOidSecondEleventh, SignatureHandler06.Instance);
        cvyp(qm.tec(-1666469192), ObjectIdentifiers.aova, SignatureHandler08.Instance);
        cvyp(qm.tec(-1666469298), ObjectIdentifiers.FifthOidSecondThirteenth, SignatureHandler10.Instance);
        cvyp(qm.tec(-1666469276), ObjectIdentifiers.FifthOidSecondFourteenth, SignatureHandler14.Instance);
    }
}
internal sealed partial class TextControlStyle
{
    private System.Action? changedHandler;

    /// <summary>
    /// Font(string, float) measures in points; the large font is exactly twice the 8.25 point size
    /// of the other two.
    /// </summary>
    private System.Drawing.Font regularFont;

    private System.Drawing.Font largeFont;

    private System.Drawing.Font alternateFont;

    private bool isUpdating;

    private bool isHighlighted;

    private System.Drawing.Color foreColor;

    private int borderWidth;

    private System.Drawing.Color backColor;

    private System.Drawing.Color hoverBackColor;

    private System.Drawing.Color pressedBackColor;

    private System.Drawing.Color disabledBackColor;

    private System.Drawing.Color hoverForeColor;

    private System.Drawing.Color disabledForeColor;

    private int paddingX;

    private int paddingY;

    private System.Drawing.Color borderColor;

    private int cornerRadius;

    private System.Drawing.Color focusColor;

    public TextControlStyle()
    {
        regularFont = new System.Drawing.Font(mxg.cvsy(713340410), 8.25f);
        largeFont = new System.Drawing.Font(mxg.cvsy(1092606803), 16.5f);
        alternateFont = new System.Drawing.Font(mxg.cvsy(1307611410), 8.25f);
        // Called after all three fonts exist, so it runs with the fonts already set.
        cwag(1);
    }
}
/// <summary>
/// Derives both fields from the arguments: dqpn turns the encoded bytes into data, and xoo maps the
/// integer code to an algorithm.
/// </summary>
internal sealed class EncodedBlockWrapper : ValueEquality
{
    private readonly ByteBlob2 data;

    private readonly AlgorithmId algorithm;

    public EncodedBlockWrapper(byte[] encoded, int algorithmCode)
    {
        data = KeyFactory2.dqpn(encoded);
        algorithm = AlgorithmId.xoo(algorithmCode);
    }
}
