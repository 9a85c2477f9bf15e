/// <summary>
/// Declares codec and key-handling classes that keep their working state in fields. FilterKernel
/// and BlockCipher2 both implement IStreamCodec, so callers can use either one through that
/// interface.
/// </summary>
internal sealed class FilterKernel : IStreamCodec
{
    private static readonly short[] coefficients;
    private int[] firstState;
    private int[] secondState;
    private int[] thirdState;
    private int[] fourthState;
    private bool initialized;
}

internal sealed class BlockCipher2 : IStreamCodec
{
    private static readonly byte[] forwardBox;
    private static readonly byte[] inverseBox;
    private static readonly byte[] roundConstants;
    private static readonly uint[] forwardTable;
    private static readonly uint[] inverseTable;
    private int rounds;
    private uint[][] workingKey;
    private bool encrypting;
    private byte[] state;
}

internal sealed class KeyExchange
{
    private PublicKey publicKey;
    private DomainParameters6 parameters;
    private EntropyRandom random;
    /// <summary>
    /// privateValue is a BouncyCastle BigInteger, not System.Numerics.BigInteger, so it must be
    /// passed only to BouncyCastle math.
    /// </summary>
    private Org.BouncyCastle.Math.BigInteger privateValue;
}

internal sealed class ByteStream : ICipherService
{
    private byte[] buffer;
    private SlotTable4 slots;
}

internal sealed class HuffmanDecoder
{
    private readonly TreeBuilder treeBuilder;
    private readonly ContextWrapper2 context;
    private readonly UintTriple[] triples;
    private readonly BitReader bitReader;
    private readonly SymbolTable2 symbolTable;
    /// <summary>
    /// These arrays are internal, so other classes in the assembly can read or replace them
    /// directly.
    /// </summary>
    internal ushort[] SymbolLengths;
    internal ulong[] Codes;
    internal int[] Limits;
    internal int[] Counts;
    internal int[] Symbols;
    internal int[] Indices;
}
