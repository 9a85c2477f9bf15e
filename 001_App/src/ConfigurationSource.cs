/// <summary>
/// Configuration source that passes one resolved name to its base and resolves a source address for
/// each instance.
/// </summary>
internal sealed class ConfigurationSource : ConfigBase
{
	private readonly string sourceAddress = luj.cojz(73823833);

	private bool initialized;

	public ConfigurationSource() : base(new string[] { luj.cojz(947875742) })
	{
	}
}
