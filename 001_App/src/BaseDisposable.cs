using System.Collections.Generic;
using System.IO;

internal partial class BaseDisposable : WriteOnlyStream {
    internal sealed class BlockInfo {
        internal int start;

        internal int length;

        internal int tag;
    }

    private bool finished = false;

    private int lastIndex;

    private int originPointer = 0;

    private readonly int blockSize100k;

    private readonly int allowableBlockSize;

    private bool randomised = false;

    private int bitBuffer;

    private int bitsFree = 0;

    private int inUseCount = 0;

    private byte[] block = null;

    private ushort[] quadrant = null;

    private int[] zptr = null;

    private int[] szptr = null;

    private int[] ftab = null;

    private int mtfCount;

    private int workFactor;

    private int workDone;

    private int workLimit;

    private bool firstAttempt;

    private readonly IList<BlockInfo> blocks = new List<BlockInfo>();

    private readonly BitWriter bitWriter = new BitWriter();

    private bool[] inUse = new bool[256];

    private byte[] selectors = new byte[18002];

    private int[] mtfFrequencies = new int[258];

    internal static readonly ushort[] crcTable = new ushort[6] { 0, 18, 793, 11073, 21631, 24511 };

    private static readonly int[] lowBitMasks = new int[7] { 0, 1, 3, 7, 15, 31, 63 };

    private int runLength = 0;

    private int combinedCrc = 0;

    private int currentByte = -1;

    private bool closed = false;

    private Stream output;

    /// <summary>
    /// Writes the bzip2 signature 'B' 'Z', then 'h' and the level digit. The level is clamped to
    /// 1..9, so 12 becomes 9 and writes '9' (57). At level 9 the block holds 900,021 bytes, and a
    /// block closes at 899,980, leaving a 20-byte margin.
    /// </summary>
    public BaseDisposable(Stream output, int blockSize) {
        block = null;
        quadrant = null;
        zptr = null;
        ftab = null;
        output.WriteByte(66);
        output.WriteByte(90);
        this.output = output;
        bitBuffer = 0;
        // An empty 32-bit bit buffer has all 32 bits free.
        bitsFree = 32;
        workFactor = 50;
        if (blockSize > 9) {
            blockSize = 9;
        }
        else if (blockSize < 1) {
            blockSize = 1;
        }

        blockSize100k = blockSize;
        allowableBlockSize = 100000 * blockSize100k - 20;
        block = new byte[100000 * blockSize100k + 1 + 20];
        quadrant = new ushort[100000 * blockSize100k + 1 + 20];
        zptr = new int[100000 * blockSize100k];
        ftab = new int[65537];
        // szptr shares the zptr array rather than owning a second one.
        szptr = zptr;
        output.WriteByte(104);
        output.WriteByte((byte)(48 + blockSize100k));
        combinedCrc = 0;
        NextBlock();
    }

    /// <summary>
    /// Collects runs of equal bytes. A run is written when the byte changes or when it reaches 255.
    /// For example, 300 equal bytes go out as a run of 255 and then a run of 45.
    /// </summary>
    public override void WriteByte(byte value) {
        if (currentByte != (int)value) {
            if (currentByte >= 0) {
                WriteRun();
            }

            currentByte = (int)value;
            runLength = 1;
        }
        else {
            int num = ++runLength;
            if (num > 254) {
                WriteRun();
                currentByte = -1;
                runLength = 0;
            }
        }
    }

    protected override void Dispose(bool disposing) {
        // The final block is closed only on the disposing path, so the stream must be disposed to
        // complete the compressed output.
        if (disposing) {
            NextBlock(finish: true);
        }

        base.Dispose(disposing);
    }

    public override void Flush() {
        // Passes the flush to the output stream only. Bits and runs still held here are not forced
        // out.
        output.Flush();
    }
}
