/*
 * Declares a set of mostly independent internal types whose shown code is constructors that check
 * arguments and store them in fields, plus a few equality, hashing, formatting and progress
 * methods. RequestTracker and NotificationHub take an ILogger and hold keyed state for ids;
 * NotificationHub also wires handlers onto its buses. Several wrappers (GuardedWrapper,
 * ConnectionPolicy, PublicKeyParams) reject null arguments one at a time before storing them.
 * ProtocolCode limits both of its parts to the range 0 to 255 and bases equality and hashing on
 * them. ProgressReporter3 turns a pair of counts into a percentage and text for another IProgress
 * target.
 */
using System;

/// <summary>
/// Keeps per-id state in separate maps (retry state with a BackoffMode, wait handles, commands,
/// chunk lists, sequence info) next to a set of pending ids; the constructor only validates the key
/// and stores the key and logger.
/// </summary>
internal sealed class RequestTracker : CacheBase2, IVisitor {
    private readonly ActiveKey _activeKey;
    private readonly Microsoft.Extensions.Logging.ILogger _logger;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Action<int> _requestCompleted;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _enabled;
    /// <summary>
    /// Starts at 1000 and is not readonly, so it can be changed after construction.
    /// </summary>
    private int _timeout = 1000;
    private readonly System.Collections.Generic.HashSet<int> _pendingIds = new System.Collections.Generic.HashSet<int>();
    private readonly System.Collections.Concurrent.ConcurrentDictionary<int, (int, BackoffMode)> _retryStates = new System.Collections.Concurrent.ConcurrentDictionary<int, (int, BackoffMode)>();
    private readonly System.Collections.Concurrent.ConcurrentDictionary<int, System.Threading.ManualResetEventSlim> _waitHandles = new System.Collections.Concurrent.ConcurrentDictionary<int, System.Threading.ManualResetEventSlim>();
    private readonly System.Collections.Concurrent.ConcurrentDictionary<int, ApduCommand> _commands = new System.Collections.Concurrent.ConcurrentDictionary<int, ApduCommand>();
    private readonly System.Collections.Generic.Dictionary<int, ChunkList> _chunks = new System.Collections.Generic.Dictionary<int, ChunkList>();
    private readonly System.Collections.Generic.Dictionary<int, System.Tuple<byte, int>> _sequenceInfo = new System.Collections.Generic.Dictionary<int, System.Tuple<byte, int>>();
    private static readonly CacheOptions _cacheOptions = new CacheOptions();
    public RequestTracker(ActiveKey key, Microsoft.Extensions.Logging.ILogger logger) {
        // A default key is accepted without the Inspector.dwpf check; any other key must pass that
        // check or the constructor throws before any field is set.
        if (key != default(ActiveKey) && !Inspector.dwpf(key)) {
            throw new ArgumentNullException();
        }
        this._activeKey = key;
        _logger = logger;
    }
}
/// <summary>
/// Holds an API key and a secret byte array for an HTTP message handler chain.
/// </summary>
internal sealed class HmacSigningHandler : System.Net.Http.DelegatingHandler {
    private readonly string _apiKey;
    private readonly byte[] _secret;
    public HmacSigningHandler(string apiKey, byte[] secret) {
        _apiKey = apiKey;
        _secret = secret;
        // A DelegatingHandler needs an inner handler before it can pass a request on, so the
        // constructor always supplies a fresh HttpClientHandler instead of leaving it to the
        // caller.
        this.InnerHandler = new System.Net.Http.HttpClientHandler();
    }
}
internal sealed class ServiceWrapper2 : HandshakeBase {
    /// <summary>
    /// Static and never assigned in the shown code, so it stays null unless set elsewhere.
    /// </summary>
    private static readonly int[] _indices;
    protected readonly CipherStateBase2 Inner;
    public ServiceWrapper2(HostConfig config, CipherStateBase2 inner) : base(config) {
        Inner = inner;
    }
}
/// <summary>
/// Stores up to eight bitmaps for normal, hover, pressed and active states, plus optional alternate
/// versions of the active, active-hover and pressed states.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
internal sealed class BitmapSet : HoverImageButton {
    private readonly System.Drawing.Bitmap _image;
    private readonly System.Drawing.Bitmap _hoverImage;
    private readonly System.Drawing.Bitmap _activeHoverImage;
    private readonly System.Drawing.Bitmap _pressedImage;
    private readonly System.Drawing.Bitmap _activeImage;
    private readonly System.Drawing.Bitmap _activeAltImage;
    private readonly System.Drawing.Bitmap _activeHoverAltImage;
    private readonly System.Drawing.Bitmap _pressedAltImage;
    private readonly ClickableControl _owner;
    public BitmapSet(ClickableControl owner, System.Drawing.Bitmap image, System.Drawing.Bitmap hoverImage, System.Drawing.Bitmap pressedImage, System.Drawing.Bitmap activeImage, System.Drawing.Bitmap activeHoverImage, System.Drawing.Bitmap activeAltImage = null, System.Drawing.Bitmap activeHoverAltImage = null, System.Drawing.Bitmap pressedAltImage = null) {
        _owner = owner;
        _image = image;
        _hoverImage = hoverImage;
        _pressedImage = pressedImage;
        _activeImage = activeImage;
        _activeHoverImage = activeHoverImage;
        // Each alternate bitmap falls back to its plain counterpart when null, so leaving out
        // activeAltImage reuses activeImage for that state.
        _activeAltImage = activeAltImage ?? activeImage;
        _activeHoverAltImage = activeHoverAltImage ?? activeHoverImage;
        _pressedAltImage = pressedAltImage ?? pressedImage;
        // Runs last, after every bitmap field and the owner have been assigned.
        dwaf();
    }
}
internal sealed class GuardedWrapper : ValueEquality {
    private readonly ObjectIdentifier _identifier;
    private readonly ValueEquality _inner;
    public GuardedWrapper(ObjectIdentifier identifier, ValueEquality inner) {
        // Arguments are checked in order, so when both are null the exception names the identifier
        // argument, and _identifier is already set when the inner check fails.
        if (identifier == null) {
            throw new ArgumentNullException(StringResolver2.tec(-1666949304));
        }
        _identifier = identifier;
        if (inner == null) {
            throw new ArgumentNullException(StringResolver2.tec(-1666949293));
        }
        _inner = inner;
    }
}
internal sealed partial class PublicKeyParams : KeyedItem {
    private readonly Org.BouncyCastle.Math.BigInteger _value;
    public PublicKeyParams(Org.BouncyCastle.Math.BigInteger value, DomainParameters3 parameters) : base(false, parameters) {
        // The null check comes before cbgw, so a null value never reaches that call.
        if (value == null) {
            throw new System.ArgumentNullException(StringResolver2.tec(-1666549008));
        }
        // The stored value is whatever cbgw returns for the value and the domain parameters, not
        // necessarily the argument itself.
        _value = cbgw(value, parameters);
    }
    /// <summary>
    /// Checks reference identity first, then returns false for null or any other type, and
    /// otherwise hands the comparison to cbgw with the other instance.
    /// </summary>
    public override bool Equals(object obj) {
        if (obj == (object)this)
        {
            return true;
        }
        var other = obj as PublicKeyParams;
        if (other == null) {
            return false;
        }
        return this.cbgw(other);
    }
    public override int GetHashCode() {
        // Combines the stored value's hash with the base class hash by XOR.
        return _value.GetHashCode() ^ base.GetHashCode();
    }
}
internal sealed partial class NotificationHub : LoggingChannelBase, EventBus, ContentModel, IConfigurable {
    public readonly EventBroker2 MessageBus;
    private readonly System.Collections.Concurrent.ConcurrentDictionary<int, PendingFrame> _pendingFrames;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _started;
    private ChangeInfo _lastChange;
    private ActiveKey _activeKey;
    private readonly System.Threading.ManualResetEventSlim _readyEvent;
    private ConfigBlock _config;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Action<EventBus, ChangeInfo> _changed;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Action<System.DateTime, float[]> _samplesReceived;
    /// <summary>
    /// Built from two four-byte arrays, one giving the bytes and one the same length giving a
    /// second array that goes with them.
    /// </summary>
    private static readonly ByteSegment2 _framePattern = new(new byte[] { 85, 0, 0, 204 }, new byte[] { 255, 0, 0, 255 });
    public NotificationHub(Microsoft.Extensions.Logging.ILogger logger) : base(logger, ResourceLookup2.apjk(487661487)) {
        // Creates the message bus, adds cbhp and cbhn to it and cbho to the inherited Channel,
        // then calls the base method with ActiveKey.Notifications, in that order.
        MessageBus = new EventBroker2(ResourceLookup2.apjk(386246506), logger); MessageBus.cuhe(cbhp); MessageBus.cuhe(cbhn); Channel.cuhe(cbho); this.__n9f16b4bb132f8684b6fe07d8(ActiveKey.Notifications);
    }
}
internal sealed class SourceHolder2 : ValueEquality {
    private readonly BoxCollection2 _boxes;
    /// <summary>
    /// The constructor is private, so instances come only from code inside this class.
    /// </summary>
    private SourceHolder2(BoxCollection2 boxes) {
        _boxes = boxes;
    }
}
/// <summary>
/// Holds a cipher and three buffers of the cipher's block size, plus an offset into the buffer and
/// an initialized flag.
/// </summary>
internal sealed class ChunkBuffer3 : HashBase, BlockAlgorithmBase, BitStateBase {
    private byte[] _buffer;
    private byte[] _chainBlock;
    private byte[] _workBlock;
    private bool _initialized;
    private int _bufferOffset;
    private readonly int _blockSize;
    private readonly BitStateBase _cipher;
    public ChunkBuffer3(BitStateBase cipher) {
        _cipher = cipher;
        // The same cipher method is called four times; the buffer, chain block and work block all
        // get that length and _blockSize keeps the same number.
        _buffer = new byte[cipher.__nb704918025e8e04027472199()];
        _blockSize = cipher.__nb704918025e8e04027472199();
        _chainBlock = new byte[cipher.__nb704918025e8e04027472199()];
        _workBlock = new byte[cipher.__nb704918025e8e04027472199()];
    }
}
internal sealed class ProgressReporter3 : System.IProgress<System.Tuple<long, long>> {
    private readonly System.IProgress<System.Tuple<int, string>> _target;
    public ProgressReporter3(System.IProgress<System.Tuple<int, string>> target) {
        _target = target;
    }
    /// <summary>
    /// Equal counts are treated as finished and report 100 with a fixed message; 0 of 0 also counts
    /// as finished.
    /// </summary>
    public void Report(System.Tuple<long, long> value) {
        bool finished = value.Item1 == value.Item2;
        if (finished) {
            _target?.Report(new System.Tuple<int, string>(100, EncryptedTables.bozq(1137498933)));
        } else {
            // The percentage is truncated by the int cast, for example 250 of 1000 gives 25 and
            // 999 of 1000 gives 99; the text is built from formatted current and total sizes
            // joined with resolved strings.
            _target?.Report(new System.Tuple<int, string>((int)((double)value.Item1 / (double)value.Item2 * 100d), EncryptedTables.bozq(211026501) + SizeFormatter.cnrb(value.Item1, EncryptedTables.bozq(1759159245)) + EncryptedTables.bozq(955560758) + SizeFormatter.cnrb(value.Item2, EncryptedTables.bozq(844434812))));
        }
    }
}
internal sealed class ConnectionPolicy : ValueEquality {
    private readonly AlgorithmId _algorithm;
    private readonly ByteSource2 _source;
    private readonly WrappedBox _wrapped;
    private readonly ByteBlob2 _blob;
    public ConnectionPolicy(ByteSource2 source, WrappedBox wrapped, ByteBlob2 blob) {
        // Each argument is null-checked just before it is stored, so an exception on blob leaves
        // _source and _wrapped already set.
        if (source == null) {
            throw new ArgumentNullException(StringResolver2.tec(-1666950007));
        }
        _source = source;
        if (wrapped == null) {
            throw new ArgumentNullException(StringResolver2.tec(-1666949996));
        }
        _wrapped = wrapped;
        if (blob == null) {
            throw new ArgumentNullException(StringResolver2.tec(-1666949985));
        }
        _blob = blob;
        // The algorithm depends only on source.adip(): xoi when it returns true, xog otherwise.
        _algorithm = source.adip() ? AlgorithmId.xoi : AlgorithmId.xog;
    }
}
internal readonly struct ProtocolTag : IComparable2<ProtocolTag>, Handler {
    /// <summary>
    /// Two shared unit definitions are created once per type: Primary with code 180 and two
    /// resolved strings, Fallback with code 182 and value -3.
    /// </summary>
    public static readonly UnitDefinition<ProtocolTag> Primary = new((UnitCode)180, KeyTableSetB.comy(198588035), KeyTableSetB.comy(2038977913));
    public static readonly UnitDefinition<ProtocolTag> Fallback = new((UnitCode)182, (CodeValue)(-3));

    public override string ToString() {
        return __nfe543e201dd7e4dfc65b411c();
    }
}
internal sealed class ValueHolder8<T> : ResponseError {
    /// <summary>
    /// The one-argument form always uses Kind.Value; the other lets the caller choose the kind.
    /// </summary>
    public ValueHolder8(T value) : base(Kind.Value) {
        Value = value;
    }
    public ValueHolder8(Kind kind, T value) : base(kind) {
        Value = value;
    }
    public T Value { get; set; }
}
internal sealed partial class CipherEntry : ValueEquality {
    private readonly ByteBlob2 _blob;
    private readonly int _size;
    public CipherEntry(byte[] data, int size) {
        _blob = KeyFactory2.dqpn(data);
        // Neither argument is stored as given: the data goes through KeyFactory2.dqpn and the size
        // through cbrk.
        _size = cbrk(size);
    }
}
internal sealed partial class ProtocolCode {
    private readonly short _first;
    private readonly short _second;
    public ProtocolCode(short first, short second) {
        // Masking with 255 keeps only the low eight bits, so any value outside 0 to 255 differs
        // from its masked form: 300 & 255 is 44 and -1 & 255 is 255, and both throw.
        bool firstTooLarge = (first & byte.MaxValue) != first;
        if (firstTooLarge) {
            throw new ArgumentException(StringResolver2.tec(-1666624657), StringResolver2.tec(-1666624761));
        }
        bool secondTooLarge = (second & byte.MaxValue) != second;
        if (secondTooLarge) {
            throw new ArgumentException(StringResolver2.tec(-1666624657), StringResolver2.tec(-1666624750));
        }
        _first = first;
        _second = second;
    }
    /// <summary>
    /// Most shared codes are built from one number by cbsr; the two pairs are built from two parts
    /// by cbss.
    /// </summary>
    public static readonly ProtocolCode Code2074 = cbsr(2074);
    public static readonly ProtocolCode Code2075 = cbsr(2075);
    public static readonly ProtocolCode Code2076 = cbsr(2076);
    public static readonly ProtocolCode Code2055 = cbsr(2055);
    public static readonly ProtocolCode Code2056 = cbsr(2056);
    public static readonly ProtocolCode Pair8And64 = cbss(8, 64);
    public static readonly ProtocolCode Pair8And65 = cbss(8, 65);
    public static readonly ProtocolCode Code2308 = cbsr(2308);
    public static readonly ProtocolCode Code2309 = cbsr(2309);
    public static readonly ProtocolCode Code2310 = cbsr(2310);
    public static readonly ProtocolCode Code2052 = cbsr(2052);
    public static readonly ProtocolCode Code2053 = cbsr(2053);
    public static readonly ProtocolCode Code2054 = cbsr(2054);
    public static readonly ProtocolCode Code2057 = cbsr(2057);
    public static readonly ProtocolCode Code2058 = cbsr(2058);
    public static readonly ProtocolCode Code2059 = cbsr(2059);
    public static readonly ProtocolCode Code2321 = cbsr(2321);
    public static readonly ProtocolCode Code2322 = cbsr(2322);
    public static readonly ProtocolCode Code2323 = cbsr(2323);
    public static readonly ProtocolCode Code2324 = cbsr(2324);
    public static readonly ProtocolCode Code2325 = cbsr(2325);
    public static readonly ProtocolCode Code2326 = cbsr(2326);
    public static readonly ProtocolCode Code2327 = cbsr(2327);
    public static readonly ProtocolCode Code2328 = cbsr(2328);
    public static readonly ProtocolCode Code2329 = cbsr(2329);
    public static readonly ProtocolCode Code2330 = cbsr(2330);
    public static readonly ProtocolCode Code2331 = cbsr(2331);
    public static readonly ProtocolCode Code2332 = cbsr(2332);
    public static readonly ProtocolCode Code1800 = cbsr(1800);
    /// <summary>
    /// Anything that is not a ProtocolCode, null included, is unequal; otherwise both cbsr() and
    /// cbss() must match.
    /// </summary>
    public override bool Equals(object obj) {
        bool notCode = !(obj is ProtocolCode);
        bool result;
        if (notCode) {
            result = false;
        } else {
            ProtocolCode other = (ProtocolCode)obj;
            result = other.cbsr() == this.cbsr() && other.cbss() == this.cbss();
        }
        return result;
    }
    public override int GetHashCode() {
        // Shifts cbsr() into the upper 16 bits and ORs in cbss(); if those are 8 and 64, the hash
        // is 8 << 16 | 64 = 524352.
        return (this.cbsr() << 16) | this.cbss();
    }
    public override string ToString() {
        // Builds the text from five parts: three resolved strings with cbsr() and cbss() formatted
        // between them.
        string[] parts = [StringResolver2.tec(-1666624739), IntFormatter.bpam(this.cbsr()), StringResolver2.tec(-1666570992), NumberFormatter.borg(this.cbss()), StringResolver2.tec(-1666577531)];
        return string.Concat(parts);
    }
}
internal sealed partial class KeyWrapper3 : BoundedBuffer {
    private readonly CertificateStore _store;
    /// <summary>
    /// cbsu(store) runs before the body, so the base constructor gets its result before _store is
    /// assigned.
    /// </summary>
    public KeyWrapper3(KeyMaterial8 material, CertificateStore store) : base(material, cbsu(store)) {
        _store = store;
    }
}
internal static class SanitizerPatterns {
    /// <summary>
    /// The three patterns are built once at type initialization from resource strings; an invalid
    /// pattern would fail there, on first use of the class.
    /// </summary>
    private static readonly System.Text.RegularExpressions.Regex _firstPattern = new(PatternResources.adts(1036563070));
    private static readonly System.Text.RegularExpressions.Regex _secondPattern = new(PatternResources.adts(2021389919));
    private static readonly System.Text.RegularExpressions.Regex _thirdPattern = new(PatternResources.adts(1694152364));
}
internal sealed class ModeSession {
    private ProviderSource _source;
    private AlgorithmId _algorithm;
    private IServiceContract _contract;
    private bool _initialized;
    private bool _completed;
    public ModeSession(ProviderSource source) {
        _source = source;
        // The algorithm comes from casting the source's value, and the constructor throws
        // ModeException when dtyd(0) returns false for it, leaving the session unusable.
        _algorithm = (AlgorithmId)source.__n8f24de6bc5f1009c1b985666();
        bool unsupported = !_algorithm.dtyd(0);
        if (unsupported) {
            throw new ModeException(StringResolver2.tec(-1666951667));
        }
    }
}
internal sealed class WrapperAdapter : ChannelBase3<IWriter> {
    private readonly ForwardingStream _stream;
    public WrapperAdapter(DigestBase digest) {
        // Wraps the given digest in a new ForwardingStream that the adapter keeps for its
        // lifetime.
        _stream = new ForwardingStream(digest);
    }
}
