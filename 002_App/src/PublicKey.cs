/*
 * Holds a public key value as a BouncyCastle BigInteger next to its domain parameters. The base is
 * always built with true and, when one is given, with an identifier.
 */
using Org.BouncyCastle.Math;

internal sealed partial class PublicKey : KeyParametersBase
{
    private readonly BigInteger value;
    public PublicKey(BigInteger value, DomainParameters6 parameters) : base(true, parameters)
    {
        this.value = value;
    }
    public PublicKey(BigInteger value, DomainParameters6 parameters, EncodedText identifier) : base(true, parameters, identifier)
    {
        this.value = value;
    }
    /// <summary>
    /// The same reference is equal at once, and null or any non-PublicKey object gives false. In
    /// every other case the result comes from Matches.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (obj == this)
        {
            return true;
        }
        PublicKey other = obj as PublicKey;
        if (other == null)
        {
            return false;
        }
        return Matches(other);
    }
    /// <summary>
    /// Combines the value's hash with the base hash by XOR.
    /// </summary>
    public override int GetHashCode()
    {
        return value.GetHashCode() ^ base.GetHashCode();
    }
}
