/// <summary>
/// Keeps the domain parameters and a cipher engine that wraps the curve field element built from
/// their value.
/// </summary>
internal sealed class SourceAdapter
	: IEcPointSource, IServiceBinding
{
	protected readonly DomainParameters5 Source;

	protected readonly CipherEngineBase Wrapper;

	public SourceAdapter(CurveBase curve, DomainParameters5 parameters)
	{
		Source = parameters;
		Wrapper = new FieldCipherEngine(curve.CreateFieldElement(parameters.GetValue()));
	}
}
