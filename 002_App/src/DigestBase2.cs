/// <summary>
/// Keeps a keyed digest's state: eight 64-byte buffers, an offset that starts at 64, and static
/// tables shared by every instance; subclasses supply CreateCopy.
/// </summary>
abstract class DigestBase2 : IByteSink5, IDigest
{
    readonly byte[] savedKey = new byte[64];
    readonly byte[] checksum = new byte[64];
    readonly byte[] hash = new byte[64];
    readonly byte[] temp = new byte[64];
    readonly byte[] block = new byte[64];
    readonly byte[] workingKey = new byte[64];
    readonly byte[] scratch = new byte[64];
    readonly byte[] output = new byte[64];
    int bufferOffset = 64;
    protected DigestBase2(byte[] key)
    {
        // Copies the first 64 key bytes into both savedKey and workingKey; a key shorter than 64
        // bytes makes Array.Copy throw.
        System.Array.Copy((System.Array)key, (System.Array)savedKey, 64);
        System.Array.Copy((System.Array)key, (System.Array)workingKey, 64);
    }
    public abstract IDigest CreateCopy();
    static readonly byte[][] roundConstants;
    static readonly byte[] substitution;
    static readonly ulong[][] lookupTables;
}
