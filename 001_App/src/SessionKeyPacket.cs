/*
 * Represents a public-key-encrypted session key packet. It can be parsed from input or built from
 * given values. The number of stored values depends on the algorithm: one for RSA, two for
 * ElGamal, and the raw remaining bytes for ECDH.
 */
using System.IO;

internal sealed class SessionKeyPacket : MessageHandlerBase
{
    private readonly int version;
    private readonly ulong keyId;
    private readonly PublicKeyAlgorithm algorithm;
    private readonly byte[][] data;

    internal SessionKeyPacket(BinaryInput input, bool newFormat) : base(PacketTag.PublicKeyEncryptedSession, newFormat)
    {
        // The fields are read in a fixed order: a version octet, a 64-bit key ID, then an
        // algorithm octet.
        version = input.ReadOctet();
        keyId = TimestampReader.ReadUInt64(input);
        algorithm = (PublicKeyAlgorithm)input.ReadOctet();
        switch (algorithm)
        {
            case PublicKeyAlgorithm.RsaGeneral:
            case PublicKeyAlgorithm.RsaEncrypt:
                data = new byte[][] { new AgreementEngine(input).GetValue() };
                break;
            case PublicKeyAlgorithm.ElGamalEncrypt:
            case PublicKeyAlgorithm.ElGamalGeneral:
            {
                AgreementEngine first = new AgreementEngine(input);
                AgreementEngine second = new AgreementEngine(input);
                data = new byte[][] { first.GetValue(), second.GetValue() };
                break;
            }
            case PublicKeyAlgorithm.ECDH:
                data = new byte[][] { StreamUtil.ReadToEnd(input) };
                break;
            default:
                // Any algorithm not listed here makes parsing fail with an IOException.
                throw new IOException(StringResolver2.Get(-1666497818));
        }
    }

    public SessionKeyPacket(long keyId, PublicKeyAlgorithm algorithm, byte[][] data) : base(PacketTag.PublicKeyEncryptedSession)
    {
        // Built packets always use version 3. Each inner array is passed through HashHelper2.Clone
        // separately, so the outer array is newly allocated.
        version = 3;
        // The cast reinterprets a negative ID as a large unsigned value; for example, -1 becomes
        // 18446744073709551615 in an unchecked context.
        this.keyId = (ulong)keyId;
        this.algorithm = algorithm;
        this.data = new byte[data.Length][];
        for (int i = 0; i < data.Length; i++)
        {
            this.data[i] = HashHelper2.Clone(data[i]);
        }
    }
}
