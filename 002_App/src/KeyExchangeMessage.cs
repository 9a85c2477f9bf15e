using System;

/// <summary>
/// Holds an encryption key with its IV and a MAC key with its IV, each of the suite's key length.
/// </summary>
internal sealed class KeyExchangeMessage : OptionsBase
{
    internal readonly KeyMaterial5 EncryptionKeys;
    internal readonly MacKeySet MacKeys;

    public KeyExchangeMessage(CipherSuite2 suite, byte[] data) : base(true, suite)
    {
        int length = suite.GetKeyLength();
        // The buffer must be exactly four keys long; with a key length of 16 that is 64 bytes,
        // laid out as encryption key, encryption IV, MAC key, MAC IV.
        if (data.Length != length * 4)
        {
            throw new ArgumentException(StringCache.LookupString(-1644930744));
        }
        this.EncryptionKeys = new KeyMaterial5(EmptyArrays.CopyRange(data, 0, length), EmptyArrays.CopyRange(data, length, 2 * length));
        this.MacKeys = new MacKeySet(EmptyArrays.CopyRange(data, 2 * length, 3 * length), EmptyArrays.CopyRange(data, 3 * length, 4 * length));
    }
    public KeyExchangeMessage(CipherSuite2 suite, byte[] encryptionKey, byte[] encryptionIv, byte[] macKey, byte[] macIv) : base(true, suite)
    {
        this.EncryptionKeys = new KeyMaterial5(encryptionKey, encryptionIv);
        this.MacKeys = new MacKeySet(macKey, macIv);
    }
    internal KeyExchangeMessage(CipherSuite2 suite, KeyMaterial5 encryptionKeys, MacKeySet macKeys) : base(true, suite)
    {
        EncryptionKeys = encryptionKeys;
        MacKeys = macKeys;
    }
}
