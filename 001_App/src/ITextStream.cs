/// <summary>
/// Push sets the direction and key before Transform or Decode is called.
/// </summary>
internal interface ITextStream
{
	string GetText();

	void Push(bool forEncryption, KeyBase2 key);

	byte[] Transform(byte[] data, int offset, int count);

	byte[] Decode(byte[] data, int offset, int count);
}
