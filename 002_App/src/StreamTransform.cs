/// <summary>
/// Abstract contract for a transform that is initialized for one direction with cipher parameters,
/// reports the output length for an input length, and encrypts or decrypts a slice of an array.
/// </summary>
internal abstract class StreamTransform : IBufferTransform2 {
    public abstract void Initialize(bool forEncryption, ICipherParameters parameters);
    public abstract int GetEncryptedLength(int inputLength);
    public abstract int GetDecryptedLength(int inputLength);
    public abstract byte[] Encrypt(byte[] input, int offset, int length);
    public abstract byte[] Decrypt(byte[] input, int offset, int length);
    protected static readonly byte[] EmptyBytes = new byte[0];
}
