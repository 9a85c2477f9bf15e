/// <summary>
/// Only the given range of data is transformed.
/// </summary>
internal interface ITransformer
{
	byte[] Transform(byte[] data, int offset, int count);
}
