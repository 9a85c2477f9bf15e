using System;
using System.Buffers.Text;
using System.Collections.Generic;

internal sealed class ValueCache {
    public ValueCache() { }
    /// <summary>
    /// entries must not be null, because List.AddRange throws ArgumentNullException.
    /// </summary>
    public ValueCache(IEnumerable<ExtensionEntry> entries) {
        Entries.AddRange(entries);
    }
    public long Start;
    public long End;
    /// <summary>
    /// Defaults to 10 unless the caller changes it.
    /// </summary>
    public ushort Version = 10;
    public PacketHeader Header = PacketHeader.Standard;
    public List<ExtensionEntry> Entries = new List<ExtensionEntry>();
}
