/// <summary>
/// MetadataReaderBase subclass implementing IProtocol, with one static readonly uint array.
/// </summary>
internal sealed class KeyScheduleCache :
    MetadataReaderBase,
    IProtocol
{
    private static readonly uint[] schedule;
}
