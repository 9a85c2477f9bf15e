/// <summary>
/// Static table of three range descriptors. Each descriptor has a start and an end code, exactly
/// three entries that pair a code with a UintPair, and name texts from TextLookup2.fwpi.
/// </summary>
internal static class RangeTable {
    /// <summary>
    /// The first two descriptors use identical UintPairs and consecutive entry codes (930690 to
    /// 930692 and 930700 to 930702); the third uses its own pairs, with codes 2098037 to 2098039.
    /// </summary>
    private static readonly System.Collections.Generic.List<RangeTable.RangeDescriptor> Ranges = new System.Collections.Generic.List<RangeTable.RangeDescriptor>(){new RangeTable.RangeDescriptor(930650u, 930673u, new RangeTable.RangeEntry(930690u, new UintPair(917504u, 930623u)), new RangeTable.RangeEntry(930691u, new UintPair(930688u, 983359u)), new RangeTable.RangeEntry(930692u, new UintPair(983040u, 1048573u)), new string[]{TextLookup2.fwpi(1829310942)}), new RangeTable.RangeDescriptor(930638u, 930685u, new RangeTable.RangeEntry(930700u, new UintPair(917504u, 930623u)), new RangeTable.RangeEntry(930701u, new UintPair(930688u, 983359u)), new RangeTable.RangeEntry(930702u, new UintPair(983040u, 1048573u)), new string[]{TextLookup2.fwpi(163337236)}), new RangeTable.RangeDescriptor(2098064u, 2098109u, new RangeTable.RangeEntry(2098037u, new UintPair(2097152u, 2098047u)), new RangeTable.RangeEntry(2098038u, new UintPair(2098112u, 3080511u)), new RangeTable.RangeEntry(2098039u, new UintPair(3080192u, 3145725u)), new string[]{TextLookup2.fwpi(1393887829)})};
    /// <summary>
    /// A struct with public fields: copying a descriptor copies the array references, so the copies
    /// share Entries and Names.
    /// </summary>
    internal struct RangeDescriptor {
        public uint RangeStart;
        public uint RangeEnd;
        public RangeTable.RangeEntry[] Entries;
        public string[] Names;
        /// <summary>
        /// Always builds exactly three entries, in argument order; if the caller passes an array
        /// for names, that same array is stored, not a copy of it.
        /// </summary>
        public RangeDescriptor(uint rangeStart, uint rangeEnd, RangeTable.RangeEntry first, RangeTable.RangeEntry second, RangeTable.RangeEntry third, params string[] names) {
            Names = names;
            Entries = new RangeTable.RangeEntry[]{first, second, third};
            RangeStart = rangeStart;
            RangeEnd = rangeEnd;
        }
    }
    internal struct RangeEntry {
        public uint Code;
        public UintPair Range;
        public RangeEntry(uint code, UintPair range) {
            Range = range;
            Code = code;
        }
    }
}
