/// <summary>
/// Keeps two buffers, pending bytes, an initialized flag, a static shared prefix and a Sha1Context
/// with a 20-byte digest array; the constructor sets nothing beyond these field initializers.
/// </summary>
internal sealed class CipherContext3 : IStringCodec
{
	private StreamBuffer _streamBuffer;

	private ByteBuffer3 _byteBuffer;

	private uyl _state;

	private byte[] _pending;

	private bool _initialized;

	private static readonly byte[] _prefix;

	private readonly IByteSink5 _sha1 = new Sha1Context();

	private readonly byte[] _digest = new byte[20];

	public CipherContext3()
	{
	}
}
