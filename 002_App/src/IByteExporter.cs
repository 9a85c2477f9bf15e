/// <summary>
/// Single-method contract that returns a byte array.
/// </summary>
internal interface IByteExporter
{
    byte[] ExportBytes();
}
