/*
 * Copies the given payload entries into Entries and remembers the first entry. When there is
 * exactly one entry it also remembers it as the single entry, then initialises with the ordering
 * flag.
 */
using System.Collections.Generic;

internal sealed partial class EntryCollection : BinaryChannel, BinaryReaderAdapter {
    private SaltedPayload single;
    private SaltedPayload first;
    public bool IsOrdered { get; set; }
    public readonly IList<SaltedPayload> Entries = new List<SaltedPayload>();

    public EntryCollection(ICollection<SaltedPayload> entries, bool ordered) {
        foreach (SaltedPayload entry in entries) {
            Entries.Add(entry);
        }
        if (entries.Count == 1) {
            foreach (SaltedPayload entry in entries) {
                single = entry;
            }
        }
        // An empty collection leaves first at its default value.
        first = entries.Count <= 0 ? default(SaltedPayload) : Entries[0];
        Initialize(ordered);
    }
}
