/// <summary>
/// IStreamCodec implementation that holds a private int array of offsets.
/// </summary>
internal sealed class OffsetTable : IStreamCodec
{
    private int[] offsets;
}
