/*
 * Set up with a boolean and a ByteSink; decodes bytes into BigIntegers and checks a message
 * against two of them.
 */
using Org.BouncyCastle.Math;

internal interface ISignatureVerifier2
{
    void Initialize(bool forSigning, ByteSink sink);
    BigInteger[] DecodeValues(byte[] data);
    bool VerifySignature(byte[] message, BigInteger first, BigInteger second);
}
