using Org.BouncyCastle.Math;

internal sealed class KeyExchangeData {

    protected byte[] Salt;
    protected PolynomialState PublicKey;
    protected BigInteger Secret;
    protected byte[] Nonce;

    /// <summary>
    /// Salt and nonce pass through dwjp before they are stored; the public key and secret are
    /// stored as given.
    /// </summary>
    public KeyExchangeData(byte[] salt, PolynomialState publicKey, BigInteger secret, byte[] nonce) {
        Salt = HashHelper2.dwjp(salt);
        PublicKey = publicKey;
        Secret = secret;
        Nonce = HashHelper2.dwjp(nonce);
    }
}
