/*
 * Sets up a block-cipher mode that works on 16-byte blocks and keeps two independent halves, one
 * for encryption and one for decryption. Each half holds its own 16-byte buffer, fill offset and
 * running length. The owner holds the cipher, the multiplier, a hash subkey, the IV, the key, the
 * nonce, the MAC size and an initialisation flag.
 */
using System;

internal sealed partial class BlockCipherStream : CipherBase2, CryptoBase {
    private readonly BitStateBase cipher;
    private readonly IMacAccumulator multiplier;
    internal readonly byte[] hashSubkey;
    internal readonly byte[] Iv;
    private readonly CipherHalf encryptHalf;
    private readonly CipherHalf decryptHalf;
    private ProcessingState encryptState;
    private ProcessingState decryptState;
    private bool initialised;
    private byte[] key;
    private byte[] nonce;
    private int macSize;

    [Obsolete("Will be removed")]
    public BlockCipherStream(BitStateBase cipher, IMacAccumulator multiplier) {
        hashSubkey = new byte[BlockSize];
        Iv = new byte[BlockSize];
        // A cipher with any block size other than 16 bytes is rejected with ArgumentException.
        if (cipher.GetBlockSize() != BlockSize) {
            throw new ArgumentException(string.Concat(StringResolver2.Get(-1666546652), BlockSize.ToString(), StringResolver2.Get(-1666976329)));
        }
        // A null multiplier is replaced by the engine's default one.
        if (multiplier == null) {
            multiplier = BlockCipherEngine2.CreateMultiplier();
        }
        this.cipher = cipher;
        this.multiplier = multiplier;
        encryptHalf = new CipherHalf(this);
        decryptHalf = new CipherHalf(this);
    }

    private static readonly int BlockSize = 16;
    /// <summary>
    /// The half block is 16 &gt;&gt; 1 = 8 bytes, and MaxInputSize below works out to 2147483639 -
    /// 16 = 2147483623.
    /// </summary>
    private static readonly int HalfBlockSize = BlockSize >> 1;
    private static readonly int NonceSize = 12;
    private static readonly int MaxInputSize = 2147483639 - BlockSize;
    private static readonly byte HighBit = 128;
    private static readonly byte ReductionByte = 225;
    private static readonly int EncryptMode = 1;
    private static readonly int DecryptMode = 2;

    private sealed class CipherHalf {
        private int bufferOffset;
        private ulong totalLength;
        private readonly BlockCipherStream owner;
        private readonly byte[] buffer = new byte[BlockCipherStream.BlockSize];
        private readonly byte[] single = new byte[1];

        internal CipherHalf(BlockCipherStream owner) {
            this.owner = owner;
        }
    }
}
