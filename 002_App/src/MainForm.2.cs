/*
 * Gathers several small types that mostly configure a base class in their constructors, plus a
 * stream reader that decodes text armor into bytes. ArmoredStreamReader holds the real logic. Read
 * calls ReadByte in a loop, and ReadByte either passes clear text through with dash-escape
 * handling or decodes groups of four characters into a three-byte buffer. While decoding, it
 * checks a running CRC against a checksum line and ends a block at a dash line. Its fields carry
 * position and mode from one call to the next, so reads on one instance must happen in order. The
 * other classes register descriptors, build an identifier tree or hold plain data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

/// <summary>
/// Keeps the domain parameters as they are and wraps the value that the point builds from their
/// order in a JobHolder, which becomes the transformer.
/// </summary>
internal sealed class PrivateKeyWrapper : KeyFactory, ContextInfo {
    protected readonly DomainParameters4 KeyInfo;
    protected readonly IValueTransformer Cipher;
    public PrivateKeyWrapper(PointBase point, DomainParameters4 parameters) {
        KeyInfo = parameters;
        Cipher = new JobHolder(point.FromInteger(parameters.GetOrder()));
    }
}

/// <summary>
/// The base is built with 39, and then the capacity and value are set in that order. Flag and
/// Payload stay at their defaults, 0 and null, until a caller assigns them.
/// </summary>
internal sealed class ChunkBuffer5 : ResultOperation<byte[]> {
    public byte Flag;

    public byte[]? Payload;

    public ChunkBuffer5() : base(39) {
        SetCapacity(1000);
        SetValue(0);
    }
}

/// <summary>
/// Registers a SessionOptions2 with the same mode, flags and baud rate that _status carries, then a
/// tagged id, then one marker both as sent and as reply. Receive and send options are enabled
/// together in one call.
/// </summary>
internal sealed class ChannelSession6 : RecordBase {
    private readonly StatusDescriptor2 _status = new StatusDescriptor2(Mode.Remote, AccessFlags.Flag16, BaudRate.Baud500000);
    private readonly ManualResetEventSlim _signal = new ManualResetEventSlim(false);
    public ChannelSession6() : base(ProfileId.Profile23015) {
        Register((ClientDescriptor)new SessionOptions2(Mode.Remote, AccessFlags.Flag16, BaudRate.Baud500000, HashAlgorithm.Algorithm11, PaddingMode2.Mode1));
        Register(new TaggedId(2016, Category.Category10));
        Register(Marker.Marker1);
        RegisterReply(Marker.Marker1);
        SetOptions(ReceiveOption() | SendOption());
    }

    /// <summary>
    /// Holds two packet handlers and the session they belong to. All three are public fields and
    /// start out null.
    /// </summary>
    private sealed class ChannelSessionState {
        public PacketHandler First;
        public ChannelSession6 Owner;
        public PacketHandler Second;
    }
}

/// <summary>
/// Wraps a non-empty set of sources, each mapped through ServiceBinding10.Resolve when the
/// collection is built.
/// </summary>
internal sealed class CompositeRule2 : IdentifiedObject {
    private readonly SourceCollection _sources;
    /// <summary>
    /// An empty collection throws ArgumentException before anything is stored. There is no null
    /// check here, so a null argument fails on the Count access instead.
    /// </summary>
    private CompositeRule2(ItemCollection4 items) {
        if (items.Count < 1) {
            throw new ArgumentException(StringCache.LookupString(-1644793488), StringCache.LookupString(-1644789328));
        }
        _sources = SourceCollection.FromItems(items, new Func<IdentifiedObject, IdentifiedObject>(ServiceBinding10.Resolve));
    }
    /// <summary>
    /// Null is checked before count, so a null list gives ArgumentNullException and an empty one
    /// gives ArgumentException. The list is made read-only before each entry is mapped.
    /// </summary>
    public CompositeRule2(IList<ServiceBinding10> bindings) {
        if (bindings == null) {
            throw new ArgumentNullException(StringCache.LookupString(-1644789339));
        }
        if (bindings.Count < 1) {
            throw new ArgumentException(StringCache.LookupString(-1644793488), StringCache.LookupString(-1644789282));
        }
        _sources = SourceCollection.FromCollection<IdentifiedObject>((IReadOnlyCollection<IdentifiedObject>)RecordCollection.ToReadOnly((IEnumerable<IdentifiedObject>)bindings), new Func<IdentifiedObject, IdentifiedObject>(ServiceBinding10.Resolve));
    }
}

internal sealed class Serializer : AbstractParameters {
    /// <summary>
    /// Both looked-up names map to the same id. A collection initializer calls Add, so construction
    /// throws ArgumentException if the two lookups return equal strings.
    /// </summary>
    private readonly Dictionary<string, uint> _idsByName = new Dictionary<string, uint>() { { KeyMaterialTable2.GetString(627890534), 66212u }, { KeyMaterialTable2.GetString(1864948285), 66212u } };
    public Serializer() : base(3, 0, 65603u) {
    }
}

internal sealed partial class ArmoredStreamReader : ReadOnlyByteStream {
    /// <summary>
    /// When set, a block that reaches its closing dash line without a checksum having been read
    /// throws ArmorFormatException.
    /// </summary>
    private bool _strictMode;
    private readonly Stream _input;
    /// <summary>
    /// When true, headers are parsed at construction and again each time a block restarts.
    /// </summary>
    private readonly bool _readHeaders;
    /// <summary>
    /// Null only when the options ask to skip checksums. In that case no running CRC is kept and a
    /// checksum line is decoded but never compared.
    /// </summary>
    private readonly Crc32Tables? _crc;
    /// <summary>
    /// Set once the checksum group has been decoded. While set, ReadByte keeps taking the
    /// character-reading path even though the buffer is not empty. It is cleared when the closing
    /// dash line is consumed.
    /// </summary>
    private bool _checksumRead;
    private string? _armorType;
    /// <summary>
    /// Tells whether the next clear-text character starts a line, which is the only place a leading
    /// dash is treated specially.
    /// </summary>
    private bool _lineStart;
    private bool _clearText;
    private bool _signatureStart;
    /// <summary>
    /// Remembers the previous clear-text character so that an LF right after a CR counts as the
    /// same line break.
    /// </summary>
    private int _lastChar;
    private bool _endOfStream;
    private readonly bool _expectTrailer;
    private readonly bool _rejectInvalidDash;
    private readonly List<string> _headerKeys;
    /// <summary>
    /// Holds up to three decoded bytes. _bufferPos is the index of the next one to return, and 3
    /// means the buffer is empty.
    /// </summary>
    private readonly byte[] _buffer = new byte[3];
    /// <summary>
    /// Starting at 3 makes the first ReadByte decode a fresh group instead of returning zeros.
    /// </summary>
    private int _bufferPos = 3;
    /// <summary>
    /// When true, the next ReadByte parses headers again (if enabled) and resets the CRC before it
    /// reads. The field starts true, but both constructors clear it after their own setup.
    /// </summary>
    private bool _restart = true;
    private IList<string> _headerLines = new List<string>();
    /// <summary>
    /// -1 means no byte is held back; otherwise it holds a clear-text byte to return on the next
    /// call.
    /// </summary>
    private int _pendingChar = -1;

    /// <summary>
    /// Sets the CRC on, no trailer, dash rejection on and the default header list. Headers are
    /// parsed before _restart is cleared, so the first ReadByte does not parse them a second time.
    /// </summary>
    public ArmoredStreamReader(Stream input, bool readHeaders) {
        _input = input;
        _readHeaders = readHeaders;
        _crc = new Crc32Tables();
        _expectTrailer = false;
        _rejectInvalidDash = true;
        _headerKeys = DefaultHeaders();
        if (_readHeaders) {
            ParseHeaders();
        }
        _restart = false;
    }

    /// <summary>
    /// Copies each setting from the options, with _rejectInvalidDash taken from Lenient as it
    /// stands. When a trailer is expected, it is read after the headers and before _restart is
    /// cleared.
    /// </summary>
    private ArmoredStreamReader(Stream input, ArmoredStreamReader.ReaderOptions options) {
        _input = input;
        _readHeaders = options.ReadHeaders;
        _strictMode = options.StrictMode;
        _crc = options.SkipChecksum ? null : new Crc32Tables();
        _expectTrailer = options.ExpectTrailer;
        _rejectInvalidDash = options.Lenient;
        _headerKeys = options.Headers;
        if (_readHeaders) {
            ParseHeaders();
        }
        if (_expectTrailer) {
            ReadTrailer();
        }
        _restart = false;
    }

    private static readonly byte[] s_decodingTable = CreateDecodingTable();

    /// <summary>
    /// Stores bytes one ReadByte at a time and stops early at the first -1. It returns the number
    /// stored, so 0 means end of block or input. For example, count 10 with 4 bytes left returns 4
    /// and leaves the rest of the buffer untouched.
    /// </summary>
    public override int Read(byte[] buffer, int offset, int count) {
        StreamCopyHelper.ValidateBufferArguments(buffer, offset, count);
        int read = 0;
        while (read < count) {
            int value = ReadByte();
            if (value < 0) {
                break;
            }
            buffer[offset + read++] = (byte)value;
        }
        return read;
    }

    /// <summary>
    /// Works like the array overload, but the span bounds the loop, so no argument check is needed.
    /// </summary>
    public override int Read(Span<byte> buffer) {
        int read = 0;
        while (read < buffer.Length) {
            int value = ReadByte();
            if (value < 0) {
                break;
            }
            buffer[read++] = (byte)value;
        }
        return read;
    }

    public override int ReadByte() {
        // Runs after a block has ended: it parses the next headers and resets the CRC so the
        // checksum covers only the new block.
        if (_restart) {
            if (_readHeaders) {
                ParseHeaders();
            }
            _crc?.Reset();
            _restart = false;
        }
        int ch;
        if (_clearText) {
            if (_pendingChar >= 0) {
                ch = _pendingChar;
                _pendingChar = -1;
            } else {
                ch = _input.ReadByte();
            }
            // A CR, or an LF not preceded by a CR, marks a line start, so CRLF counts as one
            // break.
            if (ch == 13 || ch == 10 && _lastChar != 13) {
                _lineStart = true;
            } else if (_lineStart && ch == 45) {
                int next = _input.ReadByte();
                if (next == 45) {
                    _clearText = false;
                    _restart = true;
                    _signatureStart = true;
                } else if (next == 32) {
                    ch = _input.ReadByte();
                } else {
                    if (_rejectInvalidDash) {
                        throw new ArmorFormatException(StringCache.LookupString(-1644777031));
                    }
                    _pendingChar = next;
                }
                _lineStart = false;
            } else if (ch != 10 && _lastChar != 13) {
                _lineStart = false;
            }
            _lastChar = ch;
            // A negative byte from the input is returned as it is and marks the end of the stream.
            if (ch < 0) {
                _endOfStream = true;
            }
            return ch;
        }
        // Decoding runs only when the buffer is empty or a checksum has just been read; otherwise
        // the next buffered byte is returned below.
        if (_bufferPos > 2 || _checksumRead) {
            ch = ReadIgnoreSpace();
            // After a line break, blank lines are skipped and the next character decides the case:
            // '=' starts a checksum, '-' ends the block, and anything else is data.
            if (ch == 13 || ch == 10) {
                ch = ReadIgnoreSpace();
                for (; ch == 10 || ch == 13; ch = ReadIgnoreSpace()) {
                }
                if (ch == 61) {
                    // The checksum group must decode to three full bytes, meaning a return of 0,
                    // or it throws. Those bytes are read as a 24-bit value and compared with the
                    // CRC. The recursive call then reads on, normally into the closing dash line.
                    _bufferPos = DecodeQuad(ReadIgnoreSpace(), ReadIgnoreSpace(), ReadIgnoreSpace(), ReadIgnoreSpace(), _buffer);
                    if (_bufferPos != 0) {
                        throw new ArmorFormatException(StringCache.LookupString(-1644776985));
                    }
                    _checksumRead = true;
                    if (_crc != null && (int)ByteWriter.ReadUInt24(_buffer) != _crc.GetValue()) {
                        throw new ArmorFormatException(StringCache.LookupString(-1644777153));
                    }
                    return ReadByte();
                }
                if (ch == 45) {
                    // Consumes the rest of the dash line up to CR or LF. It then empties the
                    // buffer and sets _restart, so the next read starts a new block. It returns -1
                    // so that Read stops at the block boundary even if input continues.
                    while ((ch = _input.ReadByte()) >= 0) {
                        if (ch == 10 || ch == 13) {
                            break;
                        }
                    }
                    if (!_checksumRead && _strictMode) {
                        throw new ArmorFormatException(StringCache.LookupString(-1644777136));
                    }
                    _checksumRead = false;
                    _restart = true;
                    _bufferPos = 3;
                    if (ch < 0) {
                        _endOfStream = true;
                    }
                    return -1;
                }
            }
            // End of input without a dash line just returns -1, and no checksum is required.
            if (ch < 0) {
                _endOfStream = true;
                return -1;
            }
            // The return value is the index of the first valid byte, and 0 means three full bytes.
            // The CRC is fed exactly the bytes that will be returned. For example, a return of 1
            // feeds _buffer[1] and _buffer[2], which the next two calls then return.
            _bufferPos = DecodeQuad(ch, ReadIgnoreSpace(), ReadIgnoreSpace(), ReadIgnoreSpace(), _buffer);
            if (_crc != null) {
                if (_bufferPos == 0) {
                    _crc.Update(_buffer, 0);
                } else {
                    for (int i = _bufferPos; i < 3; i++) {
                        _crc.Update(_buffer[i]);
                    }
                }
            }
        }
        // Returns the next buffered byte and advances. Once the index reaches 3, the following
        // call decodes again.
        return _buffer[_bufferPos++];
    }

    protected override void Dispose(bool disposing) {
        if (disposing) {
            // The reader owns the input, so disposing the reader also disposes the underlying
            // stream.
            _input.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// コンストラクタ/生成用の構成情報。
    /// </summary>
    public sealed class ReaderOptions {
        /// <summary>
        /// Strict mode, checksum skipping and trailer reading default to off, while header reading
        /// and Lenient default to on. Each options object gets its own default header list.
        /// </summary>
        internal bool StrictMode;
        internal bool SkipChecksum;
        internal bool ExpectTrailer;
        internal bool ReadHeaders = true;
        internal bool Lenient = true;
        internal List<string> Headers = ArmoredStreamReader.DefaultHeaders();
        /// <summary>
        /// The constructor is internal, so only this assembly creates options. The private reader
        /// constructor copies every field.
        /// </summary>
        internal ReaderOptions() {
        }
    }
}

/// <summary>
/// Holds plain data only. The Items reference is fixed, but its contents can change.
/// </summary>
internal sealed class SessionId {
    public ushort Length;

    public ChildKind Algorithm;

    public int Offset;

    public HashAlgorithm Mode;

    public byte Version;

    public bool IsCompressed;

    public readonly List<RecordHeader5> Items = new List<RecordHeader5>();
}

/// <summary>
/// Builds a tree of identifiers. 01, 47, 48, 49 and 53 are created directly, and every other entry
/// is derived from one of them through Branch. Static initializers run in textual order, so a
/// parent must be declared above its children, or Branch would run on a null field.
/// </summary>
internal abstract class FunctionProviders {
    public static readonly EncodedText ObjectIdentifier01 = new EncodedText(StringCache.LookupString(-1644775826));
    public static readonly EncodedText ObjectIdentifier02 = ObjectIdentifier01.Branch(StringCache.LookupString(-1645104717));
    public static readonly EncodedText ObjectIdentifier03 = ObjectIdentifier02.Branch(StringCache.LookupString(-1645104717));
    public static readonly EncodedText ObjectIdentifier04 = ObjectIdentifier02.Branch(StringCache.LookupString(-1645078250));
    public static readonly EncodedText ObjectIdentifier05 = ObjectIdentifier04.Branch(StringCache.LookupString(-1644775526));
    public static readonly EncodedText ObjectIdentifier06 = ObjectIdentifier04.Branch(StringCache.LookupString(-1644775540));
    public static readonly EncodedText ObjectIdentifier07 = ObjectIdentifier04.Branch(StringCache.LookupString(-1644775546));
    public static readonly EncodedText ObjectIdentifier08 = ObjectIdentifier01.Branch(StringCache.LookupString(-1645104869));
    public static readonly EncodedText ObjectIdentifier09 = ObjectIdentifier08.Branch(StringCache.LookupString(-1645104717));
    public static readonly EncodedText ObjectIdentifier10 = ObjectIdentifier01.Branch(StringCache.LookupString(-1645078250));
    public static readonly EncodedText ObjectIdentifier11 = ObjectIdentifier10.Branch(StringCache.LookupString(-1645104717));
    public static readonly EncodedText ObjectIdentifier12 = ObjectIdentifier08.Branch(StringCache.LookupString(-1645104669));
    public static readonly EncodedText ObjectIdentifier13 = ObjectIdentifier12.Branch(StringCache.LookupString(-1645104717));
    public static readonly EncodedText ObjectIdentifier14 = ObjectIdentifier12.Branch(StringCache.LookupString(-1645078250));
    public static readonly EncodedText ObjectIdentifier15 = ObjectIdentifier12.Branch(StringCache.LookupString(-1645104669));
    public static readonly EncodedText ObjectIdentifier16 = ObjectIdentifier12.Branch(StringCache.LookupString(-1645104869));
    public static readonly EncodedText ObjectIdentifier17 = ObjectIdentifier01.Branch(StringCache.LookupString(-1645104669));
    public static readonly EncodedText ObjectIdentifier18 = ObjectIdentifier17.Branch(StringCache.LookupString(-1645083207));
    public static readonly EncodedText ObjectIdentifier19 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645104717));
    public static readonly EncodedText ObjectIdentifier20 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645078250));
    public static readonly EncodedText ObjectIdentifier21 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645104669));
    public static readonly EncodedText ObjectIdentifier22 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645104869));
    public static readonly EncodedText ObjectIdentifier23 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645078216));
    public static readonly EncodedText ObjectIdentifier24 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645104877));
    public static readonly EncodedText ObjectIdentifier25 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645104885));
    public static readonly EncodedText ObjectIdentifier26 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645104893));
    public static readonly EncodedText ObjectIdentifier27 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645104837));
    public static readonly EncodedText ObjectIdentifier28 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645104845));
    public static readonly EncodedText ObjectIdentifier29 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645104854));
    public static readonly EncodedText ObjectIdentifier30 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645104803));
    public static readonly EncodedText ObjectIdentifier31 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645104812));
    public static readonly EncodedText ObjectIdentifier32 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645104817));
    public static readonly EncodedText ObjectIdentifier33 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645104826));
    public static readonly EncodedText ObjectIdentifier34 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645104775));
    public static readonly EncodedText ObjectIdentifier35 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645104784));
    public static readonly EncodedText ObjectIdentifier36 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645104789));
    public static readonly EncodedText ObjectIdentifier37 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645104798));
    public static readonly EncodedText ObjectIdentifier38 = ObjectIdentifier18.Branch(StringCache.LookupString(-1645104491));
    /// <summary>
    /// Starts a second subtree under 17, beside the one rooted at 18.
    /// </summary>
    public static readonly EncodedText ObjectIdentifier39 = ObjectIdentifier17.Branch(StringCache.LookupString(-1645104717));
    public static readonly EncodedText ObjectIdentifier40 = ObjectIdentifier39.Branch(StringCache.LookupString(-1645104717));
    public static readonly EncodedText ObjectIdentifier41 = ObjectIdentifier39.Branch(StringCache.LookupString(-1645078250));
    public static readonly EncodedText ObjectIdentifier42 = ObjectIdentifier39.Branch(StringCache.LookupString(-1645104669));
    public static readonly EncodedText ObjectIdentifier43 = ObjectIdentifier39.Branch(StringCache.LookupString(-1645104869));
    public static readonly EncodedText ObjectIdentifier44 = ObjectIdentifier39.Branch(StringCache.LookupString(-1645078216));
    public static readonly EncodedText ObjectIdentifier45 = ObjectIdentifier39.Branch(StringCache.LookupString(-1645104877));
    public static readonly EncodedText ObjectIdentifier46 = ObjectIdentifier39.Branch(StringCache.LookupString(-1645104885));
    public static readonly EncodedText ObjectIdentifier47 = new EncodedText(StringCache.LookupString(-1644775496));
    public static readonly EncodedText ObjectIdentifier48 = new EncodedText(StringCache.LookupString(-1644775520));
    public static readonly EncodedText ObjectIdentifier49 = new EncodedText(StringCache.LookupString(-1644775480));
    public static readonly EncodedText ObjectIdentifier50 = ObjectIdentifier49.Branch(StringCache.LookupString(-1645078250));
    public static readonly EncodedText ObjectIdentifier51 = ObjectIdentifier49.Branch(StringCache.LookupString(-1645104669));
    public static readonly EncodedText ObjectIdentifier52 = ObjectIdentifier49.Branch(StringCache.LookupString(-1645104775));
    /// <summary>
    /// Root of the last subtree; its children come from 55, which branches from this root.
    /// </summary>
    public static readonly EncodedText ObjectIdentifier53 = new EncodedText(StringCache.LookupString(-1644775438));
    public static readonly EncodedText ObjectIdentifier54 = ObjectIdentifier53.Branch(StringCache.LookupString(-1645104725));
    public static readonly EncodedText ObjectIdentifier55 = ObjectIdentifier53.Branch(StringCache.LookupString(-1645104681));
    public static readonly EncodedText ObjectIdentifier56 = ObjectIdentifier55.Branch(StringCache.LookupString(-1645104717));
    public static readonly EncodedText ObjectIdentifier57 = ObjectIdentifier55.Branch(StringCache.LookupString(-1645078250));
    public static readonly EncodedText ObjectIdentifier58 = ObjectIdentifier55.Branch(StringCache.LookupString(-1645104669));
    public static readonly EncodedText ObjectIdentifier59 = ObjectIdentifier55.Branch(StringCache.LookupString(-1645104869));
    public static readonly EncodedText ObjectIdentifier60 = ObjectIdentifier55.Branch(StringCache.LookupString(-1645078216));
    public static readonly EncodedText ObjectIdentifier61 = ObjectIdentifier55.Branch(StringCache.LookupString(-1645104877));
    public static readonly EncodedText ObjectIdentifier62 = ObjectIdentifier55.Branch(StringCache.LookupString(-1645104885));
    public static readonly EncodedText ObjectIdentifier63 = ObjectIdentifier55.Branch(StringCache.LookupString(-1645104893));
}

internal sealed class BroadcastSession : RecordBase {
    /// <summary>
    /// Registers a local descriptor, a tagged id without a number and one-element lists holding the
    /// same value for both request and reply, and then the flag true.
    /// </summary>
    public BroadcastSession() : base(ProfileId.Profile34072) {
        Register(new ClientDescriptor(Mode.Local, AccessFlags.Flag4096, BaudRate.Baud9600));
        Register(new TaggedId(Category.Category10));
        Register((IList<uint>)new List<uint>() { 2147483647u });
        RegisterReply((IList<uint>)new List<uint>() { 2147483647u });
        Register(true);
    }
}
