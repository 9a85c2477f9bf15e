/*
 * Declares data-holder classes that hold only fields, with no logic. The static classes expose
 * public static fields, so one value is shared by the whole process and any code can replace it.
 * AsyncChunkReader pairs a completion flag with a ManualResetEventSlim next to its offset, length
 * and data fields.
 */
using System.Collections.Generic;
using System.Threading;

internal sealed class SegmentHeader : TransferHandler<byte[]>
{
    /// <summary>
    /// A ushort holds 0 to 65535, so flags above 65535 cannot be stored here.
    /// </summary>
    public ushort Flags;
    public int Length;
}

internal sealed class RequestState : IStreamProcessor
{
    private ValueHandle handle;
    private EntropyRandom random;
    private bool completed;
    private int position;
}

internal sealed class ResultSet2 : EvaluatorBase
{
    internal List<UintPair> entries;
    internal List<uint> offsets;
    internal bool isSorted;
}

internal sealed class TextMatcher : ConditionalHandler<string>
{
    private bool firstFlag;
    private bool secondFlag;
    private bool thirdFlag;
}

internal sealed class RangeEntry : ConditionalHandler<string>
{
    /// <summary>
    /// Nullable ints let an unset bound (null) be told apart from a bound of 0.
    /// </summary>
    private int? start;
    private int? end;
    private bool firstFlag;
    private bool secondFlag;
}

internal static class GlobalContext
{
    /// <summary>
    /// GlobalContext.current and ContextHolder5.instance have the same type but are separate
    /// fields; assigning one leaves the other unchanged.
    /// </summary>
    public static IBlockTransform2 current;
}

internal static class ContextHolder5
{
    public static IBlockTransform2 instance;
}

internal static class Defaults2
{
    public static IStreamFactory instance;
}

internal sealed class ChecksumRecord : TableAccessor
{
    public uint checksum;
}

internal sealed class StatusRecord : OptionsBase3
{
    public byte status;
}

internal sealed class ValueBox<T> : OperationList
{
    /// <summary>
    /// When T is a value type, reading Value gives a copy, so changes to that copy do not reach the
    /// box.
    /// </summary>
    public T Value;
}

internal sealed class LabelEntry
{
    private string name;
    private long value;
}

internal sealed class TimestampedName
{
    private string name;
    private long timestamp;
}

internal sealed class Packet2
{
    public byte type;
    public uint sequence;
    public uint length;
    public byte[] payload;
    public byte flags;
}

internal sealed class ConnectionState3
{
    private SizedChannel channel;
    private int sent;
    private int received;
    private EntropyRandom random;
}

internal sealed class TimeRange
{
    private int start;
    private int end;
    private EntropyRandom random;
}

internal sealed class ChannelAdapter : AdapterBase
{
    private WrappedPayload payload;
}

internal sealed class StageBase : CipherStateBase3
{
    protected IDocumentRoot primary;
    protected IPacketCodec secondary;
}

internal sealed class CoefficientMatrix
{
    /// <summary>
    /// Matrix is a rectangular array, so each row has the same length, which GetLength(1) returns.
    /// </summary>
    public double[,] Matrix;
    public double CoefficientOne;
    public double CoefficientTwo;
    public double CoefficientThree;
    public double CoefficientFour;
    public double CoefficientFive;
    public double CoefficientSix;
    public double CoefficientSeven;
    public double CoefficientEight;
    public double CoefficientNine;
    public double CoefficientTen;
    public double CoefficientEleven;
    public double CoefficientTwelve;
    public double CoefficientThirteen;
    public double CoefficientFourteen;
    public double CoefficientFifteen;
}

internal sealed class AsyncChunkReader : OptionsBase6
{
    public int Offset;
    public int Length;
    public byte[] Data;
    private readonly byte[] buffer;
    private bool completed;
    /// <summary>
    /// A ManualResetEventSlim stays signalled after Set until Reset is called, and it implements
    /// IDisposable.
    /// </summary>
    private readonly ManualResetEventSlim signal;
}

internal sealed class ByteHolder : ScopedBase
{
    private readonly byte[] bytes;
}

internal sealed class WordBuffer
{
    /// <summary>
    /// Words is internal and mutable, so any class in the assembly can change its elements.
    /// </summary>
    internal uint[] Words;
}

internal static class Wide128Types
{
    /// <summary>
    /// Two ulong fields give 128 bits in all; as a struct, the value is copied on assignment.
    /// </summary>
    internal struct Uint128
    {
        internal ulong High;
        internal ulong Low;
    }
}
