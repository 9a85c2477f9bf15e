/// <summary>
/// Stores a key and an IV as byte arrays, either passed through EmptyArrays.gbnh or encoded from
/// strings by Utf8Strict.ajgn.
/// </summary>
internal sealed class KeyIvCipher : IKeyProvider
{
	protected readonly byte[] Key;

	protected readonly byte[] _iv;

	public KeyIvCipher(byte[] key, byte[] iv)
	{
		Key = EmptyArrays.gbnh(key);
		_iv = EmptyArrays.gbnh(iv);
	}

	public KeyIvCipher(string key, string iv)
	{
		Key = Utf8Strict.ajgn(key);
		_iv = Utf8Strict.ajgn(iv);
	}
}
