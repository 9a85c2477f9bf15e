/// <summary>
/// A ConfigBase built from a one-element string array resolved by oii.djto. It carries a BatchKey
/// numbered 2017 and a fixed SessionParameters spec in private fields.
/// </summary>
internal sealed class ConfigurationProvider2 : ConfigBase
{
	private readonly BatchKey batchKey = new BatchKey(2017, (CodecOption)20);
	private readonly ResourceSpec sessionSpec = new SessionParameters((AlgorithmKind)1, (ActiveKey)16, (TimeLimit)500000, (LogLevel2)11, (BackoffMode)1);

	public ConfigurationProvider2()
		: base(new string[] { oii.djto(1827729283) })
	{
	}
}
