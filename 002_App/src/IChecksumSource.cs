/// <summary>
/// Single-method contract that returns a uint checksum value.
/// </summary>
internal interface IChecksumSource
{
    uint GetChecksum();
}
