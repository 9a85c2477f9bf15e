/// <summary>
/// Creates a plain object, or an IWriter over an offset-and-count range of a buffer.
/// </summary>
internal interface IValueReader
{
	object Create();

	IWriter Create(byte[] buffer, int offset, int count);
}
