/*
 * Holds its own copy of a list of codec entries together with a limit. A static list is filled
 * with ten known codecs, once, when the type is first used.
 */
using System.Collections.Generic;

internal sealed partial class CodecTable : MessageParameters
{
    public static readonly int MaxEntries;

    private static readonly List<CodecEntry> registered;

    protected readonly IList<CodecEntry> items;

    protected readonly int limit;

    static CodecTable()
    {
        // MaxEntries is set to 2048 before any codec is registered.
        MaxEntries = 2048;
        registered = new List<CodecEntry>();
        Register(KnownCodecs.Codec1);
        Register(KnownCodecs.Codec2);
        Register(KnownCodecs.Codec3);
        Register(KnownCodecs.Codec4);
        Register(KnownCodecs.Codec5);
        Register(KnownCodecs.Codec6);
        Register(KnownCodecs.Codec7);
        Register(KnownCodecs.Codec8);
        Register(KnownCodecs.Codec9);
        Register(KnownCodecs.Codec10);
    }

    public CodecTable(IList<CodecEntry> entries, int limit)
    {
        // The entries are copied, so later changes to the caller's list do not affect this table.
        items = new List<CodecEntry>(entries);
        this.limit = limit;
    }
}
