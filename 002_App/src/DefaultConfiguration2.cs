/// <summary>
/// Registers two DigitBuffer-backed wrappers, an evaluator and a table accessor, for profile 34059.
/// </summary>
internal sealed class DefaultConfiguration2 : RegistryBase
{
	public DefaultConfiguration2()
		: base((ProfileId)34059)
	{
		exvr((EvaluatorBase)new BufferWrapper(new DigitBuffer()));
		exvr((TableAccessor)new ByteFilterBinder(new DigitBuffer()));
	}
}
