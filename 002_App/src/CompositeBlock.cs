/// <summary>
/// Packs port, cipher and parameters into a three-item collection, wrapping the parameters in an
/// OptionalItem.
/// </summary>
sealed class CompositeBlock
	: IdentifiedObject
{
	private readonly ItemCollection4 items;

	public CompositeBlock(EncodedText port, Cipher protocol, IdentifiedObject paras)
	{
		items = new SingletonMarker(new IdentifiedObject[] { port, protocol, new OptionalItem(false, 0, paras) });
	}
}
