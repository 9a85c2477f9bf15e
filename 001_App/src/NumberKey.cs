using Org.BouncyCastle.Math;

internal sealed partial class NumberKey : ProcessorBase, IAgreementEngine
{
	private readonly AgreementEngine engine;

	public NumberKey(BinaryInput input)
	{
		engine = new AgreementEngine(input);
	}

	public NumberKey(BigInteger value)
	{
		engine = new AgreementEngine(value);
	}
}
