/// <summary>
/// Reads an object value, or decodes an array slice into an IBufferReader.
/// </summary>
internal interface IValueSource
{
    object ReadValue();
    IBufferReader Decode(byte[] buffer, int offset, int length);
}
