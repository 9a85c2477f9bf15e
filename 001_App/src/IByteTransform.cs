/// <summary>
/// Turns a byte array plus a one-byte tag into a result array.
/// </summary>
internal interface IByteTransform
{
	byte[] Transform(byte tag, byte[] data);
}
