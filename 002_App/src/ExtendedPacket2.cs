/// <summary>
/// Packet built from a ushort id passed to the base. It carries a checksum, a flags byte, a length
/// and a mutable list of segment entries, each pairing an index with a label.
/// </summary>
public class ExtendedPacket2 : ProviderBase10 {
    public uint Checksum;
    public byte Flags;
    public int Length;
    public readonly System.Collections.Generic.IList<ExtendedPacket2.SegmentEntry> Segments = new System.Collections.Generic.List<ExtendedPacket2.SegmentEntry>();
    public ExtendedPacket2(ushort id) : base(id) {
    }
    public struct SegmentEntry {
        public int Index;
        public string Label;
        public SegmentEntry(int index, string label) {
            Index = index;
            Label = label;
        }
    }
}
