/// <summary>
/// Bundles an encryption mode, a buffer sink and a block transform, optionally with an AEAD cipher,
/// and allocates one block-sized scratch array. Key, state and buffer fields start unset and the
/// initialized flag starts false.
/// </summary>
internal sealed class CipherContext
{
	public CipherContext(ServiceBase encryptionMode, IBufferSink streamCipher, BlockTransformBase2 underlyingCipher)
	{
		this.mode = encryptionMode;
		this.sink = streamCipher;
		this.cipher = underlyingCipher;
		// An explicit null marks the non-AEAD form. Otherwise this constructor matches the
		// four-argument one.
		this.aeadCipher = null;
		this.block = new byte[underlyingCipher.__nea2a21dac356ed980fd607ea()];
	}

	public CipherContext(ServiceBase encryptionMode, IBufferSink streamCipher, BlockTransformBase2 underlyingCipher, hzm aeadBlockCipher)
	{
		this.mode = encryptionMode;
		this.sink = streamCipher;
		this.cipher = underlyingCipher;
		this.aeadCipher = aeadBlockCipher;
		this.block = new byte[underlyingCipher.__nea2a21dac356ed980fd607ea()];
	}

	private readonly ServiceBase mode;

	private readonly IBufferSink sink;

	private readonly BlockTransformBase2 cipher;

	private readonly hzm aeadCipher;

	private readonly byte[] block;

	private bool initialized;

	private KeyBase2 firstKey;

	private KeyBase2 secondKey;

	private nhf state;

	private byte[] firstBuffer;

	private byte[] secondBuffer;
}
