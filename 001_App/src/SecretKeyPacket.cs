/*
 * Builds a secret-key packet from a key and its public-key generator. The second constructor picks
 * which private fields to serialise based on the public key's algorithm and writes them through
 * ProcessingContext2. It then adds a checksum and stores the result either plain or encrypted with
 * a passphrase. isMasterKey selects PayloadReader over SpecialCodec, and any failure that is not
 * already a KeyPacketException is wrapped in one.
 */
using System;
using System.IO;
using Org.BouncyCastle.Math;

internal sealed partial class SecretKeyPacket : PacketReaderBase
{
    private readonly PayloadReader _secret;
    private readonly KeyGenerator _publicKey;

    /// <summary>
    /// Stores the parsed secret part and the public key without checking them.
    /// </summary>
    internal SecretKeyPacket(PayloadReader secret, KeyGenerator publicKey)
    {
        _secret = secret;
        _publicKey = publicKey;
    }

    internal SecretKeyPacket(SecretKeySource key, KeyGenerator publicKey, Format encAlgorithm, byte[] passPhrase,
        bool clearPassPhrase, bool useSha1, KeyMaterial8 random, bool isMasterKey)
    {
        _publicKey = publicKey;

        ProcessorBase secretKey;
        // RSA stores the private exponent and both primes, DSA and ElGamal store X, and ECDSA
        // stores D. An unknown algorithm throws KeyPacketException.
        switch (publicKey.GetAlgorithm())
        {
            case KeyAlgorithm.RsaGeneral:
            case KeyAlgorithm.RsaEncrypt:
            case KeyAlgorithm.RsaSign:
                RsaSecretKey rsaKey = (RsaSecretKey)key.GetKey();
                secretKey = new CurveDomain(rsaKey.GetPrivateExponent(), rsaKey.GetPrimeP(), rsaKey.GetPrimeQ());
                break;
            case KeyAlgorithm.Dsa:
                secretKey = new IntegerValueWrapper(((BigIntegerKey)key.GetKey()).GetX());
                break;
            case KeyAlgorithm.ECDH:
                // ECDH takes either a key that exposes D or an X25519 key, whose encoding is read
                // as a positive integer with a third argument of false; the EdDSA cases use the
                // two-argument form instead.
                if (key.GetKey() is ServiceOptions ecKey)
                {
                    secretKey = new AsymmetricWrapper(ecKey.GetD());
                }
                else
                {
                    X25519SecretKey x25519Key = (X25519SecretKey)key.GetKey();
                    secretKey = new AsymmetricWrapper(new BigInteger(1, x25519Key.GetEncoded(), false));
                }
                break;
            case KeyAlgorithm.ECDsa:
                secretKey = new AsymmetricWrapper(((ServiceOptions)key.GetKey()).GetD());
                break;
            case KeyAlgorithm.EdDsa:
                // EdDSA takes either of two key types, and anything else throws.
                if (key.GetKey() is Ed25519SecretKey ed25519Key)
                {
                    secretKey = new NumberKey(new BigInteger(1, ed25519Key.GetEncoded()));
                }
                else if (key.GetKey() is KeyMaterial6 ed448Key)
                {
                    secretKey = new NumberKey(new BigInteger(1, ed448Key.GetEncoded()));
                }
                else
                {
                    throw new KeyPacketException(StringResolver2.Get(-1666492090));
                }
                break;
            case KeyAlgorithm.ElGamalEncrypt:
            case KeyAlgorithm.ElGamalGeneral:
                secretKey = new EphemeralKeyAgreement(((KeyBase)key.GetKey()).GetX());
                break;
            default:
                throw new KeyPacketException(StringResolver2.Get(-1666493933));
        }

        try
        {
            MemoryStream stream = new MemoryStream();
            ProcessingContext2 context = new ProcessingContext2(stream);
            secretKey.Dispatch(context);
            byte[] keyData = stream.ToArray();
            // The checksum covers the serialised key bytes and is appended before any encryption,
            // so when an encryption algorithm is set it ends up inside the encrypted data.
            byte[] checksum = Checksum(useSha1, keyData, keyData.Length);
            keyData = HashHelper2.Concatenate(keyData, checksum);

            // With no encryption, both the string-to-key specifier and the IV are null.
            if (encAlgorithm == Format.None)
            {
                if (isMasterKey)
                {
                    _secret = new PayloadReader(_publicKey.Parameters, encAlgorithm, null, null, keyData);
                }
                else
                {
                    _secret = new SpecialCodec(_publicKey.Parameters, encAlgorithm, null, null, keyData);
                }
            }
            else
            {
                BlockReader3 s2k;
                byte[] iv;
                byte[] encData;
                // Version 4 or later passes SHA-1 to EncryptKeyData, while older versions call the
                // overload that takes no hash choice.
                if (_publicKey.GetVersion() >= 4)
                {
                    encData = EncryptKeyData(keyData, encAlgorithm, HashAlgorithmTag.Sha1, passPhrase, clearPassPhrase, random, out s2k, out iv);
                }
                else
                {
                    encData = EncryptKeyData(keyData, encAlgorithm, passPhrase, clearPassPhrase, random, out s2k, out iv);
                }

                // The same useSha1 flag that chose the checksum kind also sets the usage value:
                // 254 if it is true, 255 if not.
                int s2kUsage = useSha1 ? 254 : 255;
                if (isMasterKey)
                {
                    _secret = new PayloadReader(_publicKey.Parameters, encAlgorithm, s2kUsage, s2k, iv, encData);
                }
                else
                {
                    _secret = new SpecialCodec(_publicKey.Parameters, encAlgorithm, s2kUsage, s2k, iv, encData);
                }
            }
        }
        catch (KeyPacketException)
        {
            throw;
        }
        catch (Exception e)
        {
            throw new KeyPacketException(StringResolver2.Get(-1666492060), e);
        }
    }
}
