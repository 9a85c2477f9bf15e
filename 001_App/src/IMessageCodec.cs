/// <summary>
/// Encode output is checked by IsValid, so the two must agree on format.
/// </summary>
internal interface IMessageCodec
{
	LayeredProvider Encode(byte[] data);

	bool IsValid(LayeredProvider provider);
}
