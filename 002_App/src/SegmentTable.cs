/// <summary>
/// Static data shapes for segments. Descriptors carry offsets and may add exactly two child node
/// records and a byte segment. Node records hold either an array of entry pairs or a direct offset,
/// and IsDirect tells which.
/// </summary>
internal static class SegmentTable {
    private static readonly System.Collections.Generic.List<SegmentTable.SegmentDescriptor> Descriptors;
    internal struct ByteSegment {
        public byte[] Data;
        public uint Id;
        public ByteSegment(uint id, byte[] data) {
            Id = id;
            Data = data;
        }
    }
    internal struct SegmentDescriptor {
        public uint[] Offsets;
        public SegmentTable.NodeRecord[] Children;
        public SegmentTable.ByteSegment Segment;
        /// <summary>
        /// With this form, Children always holds exactly two records.
        /// </summary>
        public SegmentDescriptor(SegmentTable.NodeRecord first, SegmentTable.NodeRecord second, SegmentTable.ByteSegment segment, params uint[] offsets) {
            Offsets = offsets;
            Children = new SegmentTable.NodeRecord[]{first, second};
            Segment = segment;
        }
        /// <summary>
        /// Offsets-only form: Children is null and Segment is default, so callers must check
        /// Children before indexing into it.
        /// </summary>
        public SegmentDescriptor(params uint[] offsets) {
            Offsets = offsets;
            Children = null;
            Segment = default(SegmentTable.ByteSegment);
        }
    }
    internal struct NodeRecord {
        public UintPair[] Entries;
        public uint Stride;
        public uint Offset;
        public bool IsDirect { get; private set; }
        /// <summary>
        /// Direct form: chains to the entry constructor with an empty array, then sets Offset and
        /// switches IsDirect to true.
        /// </summary>
        public NodeRecord(uint offset, uint stride) : this(System.Array.Empty<UintPair>(), stride) {
            Offset = offset;
            IsDirect = true;
        }
        public NodeRecord(UintPair[] entries, uint stride) {
            // Clears every field, including the auto-property's backing field, before any field or
            // property is assigned.
            this = default(SegmentTable.NodeRecord);
            Entries = entries;
            Stride = stride;
            Offset = 0u;
            IsDirect = false;
        }
    }
}
