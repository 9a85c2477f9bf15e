/*
 * Contract to read and replace a BouncyCastle BigInteger. SetValue also returns one.
 */
using Org.BouncyCastle.Math;

internal interface IBigIntegerHolder
{
    BigInteger GetValue();
    BigInteger SetValue(BigInteger value);
}
