/*
 * Holds small internal pieces that do not call one another here: component registration,
 * case-insensitive name tables, and byte-level stream and record readers. The alias table is the
 * densest part. Its static constructor fills three dictionaries so that a name, in any letter
 * case, resolves through aliases to a canonical name, then through groups to a group name, and for
 * many canonical names through encodings to an EncodedText value. The cipher stream constructor
 * has a required order: it resets the hash, feeds in the optional seed, then passes the
 * output-sized buffer to the hash. The record header reads fixed offsets inside a 16-byte block.
 */
using System.Linq;

/// <summary>
/// Registers a fixed pair of components for one profile as soon as it is constructed, so creating
/// an instance is all a caller needs to do.
/// </summary>
internal sealed class StartupRegistrar : RegistryBase {
    /// <summary>
    /// The profile id is passed to the base class as a fixed cast number. Changing it changes which
    /// profile these registrations belong to.
    /// </summary>
    public StartupRegistrar() : base((ProfileId)60061) {
        // The casts pick which Register overload runs at compile time, once for EvaluatorBase and
        // once for TableAccessor. Each component gets its own new SharedContext, so the two do not
        // share a context instance.
        Register((EvaluatorBase)new ReaderWrapper3(new SharedContext()));
        Register((TableAccessor)new ValueHolder8(new SharedContext()));
    }
}

/// <summary>
/// Pairs a list of integer indices with a map from a byte key to a list of ByteValue entries. Only
/// construction is defined here.
/// </summary>
internal sealed class IndexedSet {
    /// <summary>
    /// Holds a copy of the constructor's values in their original order, duplicates included.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly global::System.Collections.Generic.List<int> indices;

    /// <summary>
    /// Starts empty. Each byte key can hold a list of ByteValue items, so one key can have many
    /// entries.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly global::System.Collections.Generic.Dictionary<byte, global::System.Collections.Generic.List<ByteValue>> entries;

    /// <summary>
    /// Because of params, callers can pass single ints or an array. Calling it with no arguments
    /// gives an empty indices list, while an explicit null array makes ToList throw
    /// ArgumentNullException.
    /// </summary>
    public IndexedSet(params int[] values)
    {
        // ToList copies the values into a new List, so later changes to a caller's array do not
        // reach indices.
        indices = values.ToList<int>();
        entries = new global::System.Collections.Generic.Dictionary<byte, global::System.Collections.Generic.List<ByteValue>>();
    }
}

/// <summary>
/// Resolves names in three steps through static dictionaries that compare keys with
/// OrdinalIgnoreCase, so "ABC" and "abc" find the same entry. The data is loaded once by the static
/// constructor before the type is first used.
/// </summary>
internal static class CaseInsensitiveAliasTable {
    /// <summary>
    /// Maps each accepted spelling, and several ToText() forms of EncodedText values, to one
    /// canonical name. Every canonical name stored here as a value also appears as a key in groups.
    /// </summary>
    private static readonly global::System.Collections.Generic.IDictionary<string, string> aliases = new global::System.Collections.Generic.Dictionary<string, string>(global::System.StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Maps a canonical name to its group name. One canonical name is its own group, so a lookup
    /// can return the same string.
    /// </summary>
    private static readonly global::System.Collections.Generic.IDictionary<string, string> groups = new global::System.Collections.Generic.Dictionary<string, string>(global::System.StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Maps only some canonical names to an EncodedText value. Canonical names reached from the
    /// CodeTable2 entries have no entry here, so callers must allow a missing key.
    /// </summary>
    private static readonly global::System.Collections.Generic.IDictionary<string, EncodedText> encodings = new global::System.Collections.Generic.Dictionary<string, EncodedText>(global::System.StringComparer.OrdinalIgnoreCase);

    private static readonly int defaultCapacity = 1024;

    /// <summary>
    /// The runtime runs this once, before the first access to the type. Entries are set with the
    /// indexer, not Add, so if two keys compare equal when case is ignored, the later line silently
    /// overwrites the earlier one instead of throwing. This makes line order significant.
    /// </summary>
    static CaseInsensitiveAliasTable() {
        // Each line maps one alias to a canonical name. Several consecutive lines usually share a
        // target, which gives one canonical name many spellings.
        aliases [StringCache.LookupString(-1644922169)] = StringCache.LookupString(-1644922128);
        aliases [StringCache.LookupString(-1644922339)] = StringCache.LookupString(-1644922354);
        aliases [StringCache.LookupString(-1644922309)] = StringCache.LookupString(-1644922354);
        aliases [PathRegistry.Step28.ToText()] = StringCache.LookupString(-1644922354);
        aliases [StringCache.LookupString(-1644922322)] = StringCache.LookupString(-1644922285);
        aliases [PathRegistry.Step21.ToText()] = StringCache.LookupString(-1644922285);
        aliases [StringCache.LookupString(-1644922252)] = StringCache.LookupString(-1644921959);
        aliases [PathRegistry.Step22.ToText()] = StringCache.LookupString(-1644921959);
        aliases [StringCache.LookupString(-1644921982)] = StringCache.LookupString(-1644921945);
        aliases [PathRegistry.Step23.ToText()] = StringCache.LookupString(-1644921945);
        aliases [StringCache.LookupString(-1644921912)] = StringCache.LookupString(-1644921875);
        aliases [PathRegistry.Step24.ToText()] = StringCache.LookupString(-1644921875);
        aliases [StringCache.LookupString(-1644932585)] = StringCache.LookupString(-1644922090);
        aliases [StringCache.LookupString(-1644922059)] = StringCache.LookupString(-1644922090);
        aliases [StringCache.LookupString(-1644932545)] = StringCache.LookupString(-1644922090);
        aliases [StringCache.LookupString(-1644922020)] = StringCache.LookupString(-1644922090);
        aliases [PathRegistry.Step25.ToText()] = StringCache.LookupString(-1644922090);
        aliases [StringCache.LookupString(-1644932573)] = StringCache.LookupString(-1644922045);
        aliases [StringCache.LookupString(-1644922010)] = StringCache.LookupString(-1644922045);
        aliases [StringCache.LookupString(-1644932533)] = StringCache.LookupString(-1644922045);
        aliases [StringCache.LookupString(-1644923767)] = StringCache.LookupString(-1644922045);
        aliases [PathRegistry.Step26.ToText()] = StringCache.LookupString(-1644922045);
        aliases [StringCache.LookupString(-1644705128)] = StringCache.LookupString(-1644923732);
        aliases [CodeTable2.Code1.ToText()] = StringCache.LookupString(-1644923741);
        aliases [CodeTable2.Code2.ToText()] = StringCache.LookupString(-1644923655);
        aliases [CodeTable2.Code3.ToText()] = StringCache.LookupString(-1644923881);
        aliases [CodeTable2.Code4.ToText()] = StringCache.LookupString(-1644923859);
        aliases [CodeTable2.Code5.ToText()] = StringCache.LookupString(-1644923835);
        aliases [CodeTable2.Code6.ToText()] = StringCache.LookupString(-1644923491);
        aliases [StringCache.LookupString(-1644932439)] = StringCache.LookupString(-1644923467);
        aliases [StringCache.LookupString(-1644932469)] = StringCache.LookupString(-1644923467);
        aliases [StringCache.LookupString(-1644923430)] = StringCache.LookupString(-1644923467);
        aliases [PathRegistry.Step151.ToText()] = StringCache.LookupString(-1644923467);
        aliases [StringCache.LookupString(-1644932365)] = StringCache.LookupString(-1644923397);
        aliases [StringCache.LookupString(-1644932404)] = StringCache.LookupString(-1644923397);
        aliases [StringCache.LookupString(-1644923623)] = StringCache.LookupString(-1644923397);
        aliases [PathRegistry.Step152.ToText()] = StringCache.LookupString(-1644923397);
        aliases [StringCache.LookupString(-1644923585)] = StringCache.LookupString(-1644923560);
        aliases [StringCache.LookupString(-1644932220)] = StringCache.LookupString(-1644923560);
        aliases [StringCache.LookupString(-1644923529)] = StringCache.LookupString(-1644923560);
        aliases [StringCache.LookupString(-1644932497)] = StringCache.LookupString(-1644923560);
        aliases [StringCache.LookupString(-1644923245)] = StringCache.LookupString(-1644923560);
        aliases [StringCache.LookupString(-1644923218)] = StringCache.LookupString(-1644923560);
        aliases [PathRegistry.Step153.ToText()] = StringCache.LookupString(-1644923560);
        aliases [StringCache.LookupString(-1644923194)] = StringCache.LookupString(-1644923165);
        aliases [StringCache.LookupString(-1644932289)] = StringCache.LookupString(-1644923165);
        aliases [StringCache.LookupString(-1644923330)] = StringCache.LookupString(-1644923165);
        aliases [StringCache.LookupString(-1644932122)] = StringCache.LookupString(-1644923165);
        aliases [StringCache.LookupString(-1644923302)] = StringCache.LookupString(-1644923165);
        aliases [StringCache.LookupString(-1644923279)] = StringCache.LookupString(-1644923165);
        aliases [PathRegistry.Step154.ToText()] = StringCache.LookupString(-1644923165);
        aliases [StringCache.LookupString(-1644932233)] = StringCache.LookupString(-1644922999);
        aliases [StringCache.LookupString(-1644932267)] = StringCache.LookupString(-1644922999);
        aliases [StringCache.LookupString(-1644922966)] = StringCache.LookupString(-1644922999);
        aliases [PathRegistry.Step155.ToText()] = StringCache.LookupString(-1644922999);
        aliases [StringCache.LookupString(-1644925775)] = StringCache.LookupString(-1644922937);
        aliases [StringCache.LookupString(-1644925802)] = StringCache.LookupString(-1644922937);
        aliases [StringCache.LookupString(-1644922911)] = StringCache.LookupString(-1644922937);
        aliases [PathRegistry.Step156.ToText()] = StringCache.LookupString(-1644922937);
        aliases [StringCache.LookupString(-1644925716)] = StringCache.LookupString(-1644923741);
        aliases [StringCache.LookupString(-1644925743)] = StringCache.LookupString(-1644923741);
        aliases [StringCache.LookupString(-1644925944)] = StringCache.LookupString(-1644923741);
        aliases [StringCache.LookupString(-1644925827)] = StringCache.LookupString(-1644923655);
        aliases [StringCache.LookupString(-1644925914)] = StringCache.LookupString(-1644923655);
        aliases [StringCache.LookupString(-1644925543)] = StringCache.LookupString(-1644923655);
        aliases [StringCache.LookupString(-1644925486)] = StringCache.LookupString(-1644923881);
        aliases [StringCache.LookupString(-1644925513)] = StringCache.LookupString(-1644923881);
        aliases [StringCache.LookupString(-1644925458)] = StringCache.LookupString(-1644923881);
        aliases [StringCache.LookupString(-1644925604)] = StringCache.LookupString(-1644923859);
        aliases [StringCache.LookupString(-1644925692)] = StringCache.LookupString(-1644923859);
        aliases [StringCache.LookupString(-1644925299)] = StringCache.LookupString(-1644923835);
        aliases [StringCache.LookupString(-1644925579)] = StringCache.LookupString(-1644923835);
        aliases [StringCache.LookupString(-1644925246)] = StringCache.LookupString(-1644923491);
        aliases [StringCache.LookupString(-1644925270)] = StringCache.LookupString(-1644923491);
        aliases [StringCache.LookupString(-1644923133)] = StringCache.LookupString(-1644923093);
        aliases [StringCache.LookupString(-1644923063)] = StringCache.LookupString(-1644923093);
        aliases [StringCache.LookupString(-1644923027)] = StringCache.LookupString(-1644924778);
        aliases [StringCache.LookupString(-1644924751)] = StringCache.LookupString(-1644924778);
        aliases [StringCache.LookupString(-1644922753)] = StringCache.LookupString(-1644924714);
        aliases [StringCache.LookupString(-1644924673)] = StringCache.LookupString(-1644924714);
        aliases [WellKnownIdentifiers.Standard.ToText()] = StringCache.LookupString(-1644924714);
        aliases [StringCache.LookupString(-1644924700)] = StringCache.LookupString(-1644924916);
        aliases [StringCache.LookupString(-1644924873)] = StringCache.LookupString(-1644924916);
        aliases [OidRegistry4.OidEntry6.ToText()] = StringCache.LookupString(-1644924916);
        aliases [StringCache.LookupString(-1644924834)] = StringCache.LookupString(-1644924858);
        aliases [StringCache.LookupString(-1644924823)] = StringCache.LookupString(-1644924858);
        aliases [OidRegistry4.OidEntry3.ToText()] = StringCache.LookupString(-1644924858);
        aliases [StringCache.LookupString(-1644924528)] = StringCache.LookupString(-1644924488);
        aliases [StringCache.LookupString(-1644924509)] = StringCache.LookupString(-1644924488);
        aliases [OidRegistry4.OidEntry4.ToText()] = StringCache.LookupString(-1644924488);
        aliases [StringCache.LookupString(-1644924470)] = StringCache.LookupString(-1644924430);
        aliases [StringCache.LookupString(-1644924651)] = StringCache.LookupString(-1644924430);
        aliases [OidRegistry4.OidEntry5.ToText()] = StringCache.LookupString(-1644924430);
        aliases [StringCache.LookupString(-1644924612)] = StringCache.LookupString(-1644924639);
        aliases [OidTree.BranchTwoLeafB.ToText()] = StringCache.LookupString(-1644924639);
        aliases [StringCache.LookupString(-1644924598)] = StringCache.LookupString(-1644924561);
        aliases [OidTree.BranchTwoLeafA.ToText()] = StringCache.LookupString(-1644924561);
        aliases [StringCache.LookupString(-1644924272)] = StringCache.LookupString(-1644924235);
        aliases [OidTree.BranchTwoLeafC.ToText()] = StringCache.LookupString(-1644924235);
        aliases [StringCache.LookupString(-1644924194)] = StringCache.LookupString(-1644924217);
        aliases [StringCache.LookupString(-1644925085)] = StringCache.LookupString(-1644924180);
        aliases [StringCache.LookupString(-1644926790)] = StringCache.LookupString(-1644924409);
        aliases [StringCache.LookupString(-1644926771)] = StringCache.LookupString(-1644924322);
        // Group assignments cover every canonical name used as a target in aliases, so resolving
        // an alias and then its group never misses for the names loaded here. Most canonical names
        // fall into one of a few shared groups.
        groups [StringCache.LookupString(-1644922128)] = StringCache.LookupString(-1644924303);
        groups [StringCache.LookupString(-1644922354)] = StringCache.LookupString(-1644924313);
        groups [StringCache.LookupString(-1644922285)] = StringCache.LookupString(-1644924303);
        groups [StringCache.LookupString(-1644921959)] = StringCache.LookupString(-1644924303);
        groups [StringCache.LookupString(-1644921945)] = StringCache.LookupString(-1644924303);
        groups [StringCache.LookupString(-1644921875)] = StringCache.LookupString(-1644924303);
        groups [StringCache.LookupString(-1644922090)] = StringCache.LookupString(-1644924303);
        groups [StringCache.LookupString(-1644922045)] = StringCache.LookupString(-1644924303);
        // A canonical name that is its own group. Looking it up returns the same string.
        groups [StringCache.LookupString(-1644923732)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644923467)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644923397)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644923560)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644923165)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644922999)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644922937)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644923741)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644923655)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644923881)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644923859)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644923835)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644923491)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644923093)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644924778)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644924714)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644924916)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644924858)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644924488)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644924430)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644924639)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644924561)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644924235)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644924217)] = StringCache.LookupString(-1644923732);
        groups [StringCache.LookupString(-1644924180)] = StringCache.LookupString(-1644924011);
        groups [StringCache.LookupString(-1644924409)] = StringCache.LookupString(-1644924011);
        groups [StringCache.LookupString(-1644924322)] = StringCache.LookupString(-1644924011);
        encodings [StringCache.LookupString(-1644922285)] = PathRegistry.Step21;
        encodings [StringCache.LookupString(-1644921959)] = PathRegistry.Step22;
        encodings [StringCache.LookupString(-1644921945)] = PathRegistry.Step23;
        encodings [StringCache.LookupString(-1644921875)] = PathRegistry.Step24;
        encodings [StringCache.LookupString(-1644922090)] = PathRegistry.Step25;
        encodings [StringCache.LookupString(-1644922045)] = PathRegistry.Step26;
        encodings [StringCache.LookupString(-1644923467)] = PathRegistry.Step151;
        encodings [StringCache.LookupString(-1644923397)] = PathRegistry.Step152;
        encodings [StringCache.LookupString(-1644923560)] = PathRegistry.Step153;
        encodings [StringCache.LookupString(-1644923165)] = PathRegistry.Step154;
        encodings [StringCache.LookupString(-1644922999)] = PathRegistry.Step155;
        encodings [StringCache.LookupString(-1644922937)] = PathRegistry.Step156;
        encodings [StringCache.LookupString(-1644924714)] = WellKnownIdentifiers.Standard;
        encodings [StringCache.LookupString(-1644924916)] = OidRegistry4.OidEntry6;
        encodings [StringCache.LookupString(-1644924858)] = OidRegistry4.OidEntry3;
        encodings [StringCache.LookupString(-1644924488)] = OidRegistry4.OidEntry4;
        encodings [StringCache.LookupString(-1644924430)] = OidRegistry4.OidEntry5;
        encodings [StringCache.LookupString(-1644924639)] = OidTree.BranchTwoLeafB;
        encodings [StringCache.LookupString(-1644924561)] = OidTree.BranchTwoLeafA;
        encodings [StringCache.LookupString(-1644924235)] = OidTree.BranchTwoLeafC;
        encodings [StringCache.LookupString(-1644922354)] = PathRegistry.Step28;
    }
}

internal sealed partial class BufferedCipherStream : IStreamProcessor {
    /// <summary>
    /// The wrapped processor that this stream sits on top of.
    /// </summary>
    private readonly IStreamProcessor inner;

    /// <summary>
    /// Kept for the stream's life. The hash passed to the constructor is used only during
    /// construction and is not stored.
    /// </summary>
    private readonly IByteSink5 cipher;

    /// <summary>
    /// Computed once from the cipher at construction and never changed afterwards.
    /// </summary>
    private readonly int blockSize;

    /// <summary>
    /// Sized from the hash's GetSize at construction. Its length therefore matches that hash, not
    /// the cipher's block size.
    /// </summary>
    private readonly byte[] buffer;

    private EntropyRandom random;

    private bool finished;
    /// <summary>
    /// The order of steps matters. The block size and buffer are fixed first, then the hash is
    /// reset, given the optional seed, and finally given the buffer, so the hash state depends only
    /// on the seed and this call sequence.
    /// </summary>
    public BufferedCipherStream(IStreamProcessor inner, IByteSink5 hash, IByteSink5 cipher, byte[] seed) {
        this.inner = inner;
        this.cipher = cipher;
        blockSize = GetBlockSize(cipher);
        buffer = new byte[hash.GetSize()];
        // Reset clears any data the caller fed to this hash object earlier, so that data cannot
        // mix into this stream's setup.
        hash.Reset();
        // A null seed is skipped and adds nothing. An empty array writes zero bytes with
        // Write(seed, 0, 0).
        if (seed != null) {
            hash.Write(seed, 0, seed.Length);
        }
        hash.Write(buffer, 0);
    }
}

/// <summary>
/// Decodes a fixed 16-byte record. Bytes 0–2 become single-byte fields, byte 3 is not stored, and
/// three 4-byte values follow at offsets 4, 8 and 12.
/// </summary>
internal sealed class RecordHeader7 {
    public readonly byte FirstByte;

    public readonly byte SecondByte;

    public readonly byte ThirdByte;

    public readonly uint FirstValue;

    public readonly uint SecondValue;

    public readonly uint ThirdValue;
    /// <summary>
    /// The offset is absolute within the source, and all reads are relative to it. The source must
    /// have 16 readable bytes starting at the offset.
    /// </summary>
    public RecordHeader7(ByteSource4 source, uint offset)
    {
        // Only the first three bytes of this block are used directly. The 4-byte fields are read
        // again through ReadValue rather than taken from this array.
        var header = source.ReadBytes(offset, 16);
        FirstByte = header [0];
        SecondByte = header [1];
        ThirdByte = header [2];
        // For offset 0x100, the three values are read from 0x104, 0x108 and 0x10C. Each read takes
        // 4 bytes with the same false flag, and the result is cast to uint. Offsets are uint, so
        // the offset plus 12 has to fit in that range.
        FirstValue = (uint)source.ReadValue(offset + 4u, 4, false);
        SecondValue = (uint)source.ReadValue(offset + 8u, 4, false);
        ThirdValue = (uint)source.ReadValue(offset + 12u, 4, false);
    }
}

/// <summary>
/// A TableAccessor that only keeps the PayloadSource it was built with. No reads happen during
/// construction.
/// </summary>
internal sealed class WrapperEndpoint : TableAccessor {
    private readonly PayloadSource source;
    public WrapperEndpoint(PayloadSource source) {
        this.source = source;
    }
}
