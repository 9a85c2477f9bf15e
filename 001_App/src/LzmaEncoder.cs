/*
 * State for an LZMA-style compressor: probability slots for match, repeat and literal decisions,
 * length and position coders, price tables for comparing encoding choices, and a 4096-node buffer
 * for choosing a sequence of literals and matches. The static constructor builds the position-slot
 * lookup table. The instance constructor allocates the optimum nodes and the four position-slot
 * coders before any encoding starts.
 */
using System.IO;

internal sealed partial class LzmaEncoder : ICoder, ISetCoderProperties, IWriteCoderProperties
{
    private static readonly byte[] FastPos;
    private static readonly string[] MatchFinderIds;
    private uint additionalOffset;
    private uint alignPriceCount;
    private readonly uint[] alignPrices = new uint[16];
    /// <summary>
    /// 4194304 bytes is 4 MiB.
    /// </summary>
    private uint dictionarySize = 4194304u;
    /// <summary>
    /// Starts at uint.MaxValue, as numFastBytesPrev does, so each differs from the default value
    /// set above.
    /// </summary>
    private uint dictionarySizePrev = uint.MaxValue;
    private readonly uint[] distancesPrices = new uint[512];
    private uint distTableSize = 44u;
    /// <summary>
    /// 192 entries are 12 states times 16 position states, matching the 12-entry per-state arrays
    /// below and the 16 low and mid coders in LengthEncoder.
    /// </summary>
    private readonly Slot[] isMatch = new Slot[192];
    private readonly Slot[] isRep = new Slot[12];
    private readonly Slot[] isRep0Long = new Slot[192];
    private readonly Slot[] isRepG0 = new Slot[12];
    private readonly Slot[] isRepG1 = new Slot[12];
    private readonly Slot[] isRepG2 = new Slot[12];
    private readonly RepLengthEncoder lengthEncoder = new RepLengthEncoder();
    private readonly PriceTable literalEncoder = new PriceTable();
    private readonly uint[] matchDistances = new uint[548];
    private MatchFinderType matchFinderType = MatchFinderType.BT4;
    private bool finished;
    private System.IO.Stream inputStream;
    private uint numFastBytes = 32u;
    private uint numFastBytesPrev = uint.MaxValue;
    private int numLiteralContextBits = 3;
    private int numLiteralPosStateBits;
    private readonly OptimalNode[] optimum = new OptimalNode[4096];
    private uint optimumCurrentIndex;
    private uint optimumEndIndex;
    private readonly SlotTable posAlignEncoder = new SlotTable(4);
    private readonly Slot[] posEncoders = new Slot[114];
    private readonly SlotTable[] posSlotEncoder = new SlotTable[4];
    private readonly uint[] posSlotPrices = new uint[256];
    private int posStateBits = 2;
    /// <summary>
    /// Must equal (1 &lt;&lt; posStateBits) - 1; with 2 bits that is 3.
    /// </summary>
    private uint posStateMask = 3u;
    private byte previousByte;
    private readonly RangeEncoder rangeEncoder = new RangeEncoder();
    private readonly uint[] repDistances = new uint[4];
    private readonly RepLengthEncoder repMatchLengthEncoder = new RepLengthEncoder();
    private readonly byte[] properties = new byte[5];
    private readonly uint[] reps = new uint[4];
    private readonly uint[] repLengths = new uint[4];
    private readonly uint[] tempPrices = new uint[128];
    private LzmaBase.State state;
    private uint trainSize;
    private bool writeEndMark;
    private long position;
    private uint longestMatchLength;
    private bool longestMatchWasFound;
    private IMatchFinder matchFinder;
    private uint matchPriceCount;
    private bool releaseMatchFinderStream;
    private uint numDistancePairs;

    static LzmaEncoder()
    {
        FastPos = new byte[2048];
        var array = new[] { NameResolver.Resolve(1850232467), NameResolver.Resolve(938962478) };
        int num = 2;
        FastPos[0] = 0;
        FastPos[1] = 1;
        // Fills all 2048 entries. Indexes 0 and 1 map to themselves, then each slot b from 2 to 21
        // covers 2^((b>>1)-1) indexes, e.g. indexes 8 to 11 get slot 6. The runs add up to 2 + 2 ×
        // 1023 = 2048.
        for (byte b = 2; b < 22; b = (byte)(b + 1))
        {
            uint num2 = 1u << ((b >> 1) - 1);
            for (uint num3 = 0u; num3 < num2; num3++)
            {
                FastPos[num++] = b;
            }
        }
        MatchFinderIds = array;
    }

    public LzmaEncoder()
    {
        for (int i = 0; i < 4096; i++)
        {
            optimum[i] = new OptimalNode();
        }
        for (int j = 0; j < 4; j++)
        {
            // Four coders of 6 bits give 64 slots each, so posSlotPrices holds 4 × 64 = 256
            // prices.
            posSlotEncoder[j] = new SlotTable(6);
        }
    }

    private sealed class RepLengthEncoder : LengthEncoder
    {
        private uint tableSize;
        private readonly uint[] counters = new uint[16];
        /// <summary>
        /// 4352 is 16 position states times 272 symbols, where 272 = 8 + 8 + 256 from the 3-bit
        /// low, 3-bit mid and 8-bit high coders.
        /// </summary>
        private readonly uint[] prices = new uint[4352];
    }

    private class LengthEncoder
    {
        private Slot choice;
        private Slot choice2;
        private readonly SlotTable highCoder = new SlotTable(8);
        private readonly SlotTable[] lowCoder = new SlotTable[16];
        private readonly SlotTable[] midCoder = new SlotTable[16];

        public LengthEncoder()
        {
            // checked makes an overflow of the counter throw instead of wrapping.
            for (uint num = 0u; num < 16u; num = checked(num + 1u))
            {
                lowCoder[(int)num] = new SlotTable(3);
                midCoder[(int)num] = new SlotTable(3);
            }
        }
    }

    private sealed class PriceTable
    {
        private PriceSlot[] coders;
        private int numPrevBits;
        private int numPosBits;
        private uint posMask;

        public struct PriceSlot
        {
            private Slot[] encoders;
        }
    }

    private sealed class OptimalNode
    {
        public uint Price;
        public uint PosPrev;
        public uint BackPrev;
        public uint Backs0;
        public uint Backs1;
        public uint Backs2;
        public uint Backs3;
        public uint BackPrev2;
        public bool Prev1IsChar;
        public bool Prev2;
        public uint PosPrev2;
        public LzmaBase.State MatchType;
    }
}
