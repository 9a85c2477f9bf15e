/// <summary>
/// Base codec holding two integer values; subclasses decode a byte range into shorts.
/// </summary>
internal abstract class ShortCodec
{
	internal readonly int FirstValue;

	internal readonly int SecondValue;

	internal abstract short[] DecodeShorts(byte[] data, int offset, int count);

	public ShortCodec(int firstValue, int secondValue)
	{
		FirstValue = firstValue;
		SecondValue = secondValue;
	}
}
