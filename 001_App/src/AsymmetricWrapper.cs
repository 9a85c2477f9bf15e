/*
 * Wraps one agreement engine, built either from a binary input or from a big integer value.
 */
using Org.BouncyCastle.Math;

internal sealed class AsymmetricWrapper : ProcessorBase, IAgreementEngine
{
    private readonly AgreementEngine engine;

    public AsymmetricWrapper(BinaryInput input)
    {
        engine = new AgreementEngine(input);
    }

    public AsymmetricWrapper(BigInteger value)
    {
        engine = new AgreementEngine(value);
    }
}
