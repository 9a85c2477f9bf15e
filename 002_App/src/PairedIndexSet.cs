/// <summary>
/// BaseCodec2 subclass with two readonly int arrays whose references are fixed once constructed.
/// </summary>
internal sealed class PairedIndexSet :
    BaseCodec2
{
    private readonly int[] firstIndices;
    private readonly int[] secondIndices;
}
