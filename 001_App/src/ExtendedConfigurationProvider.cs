/// <summary>
/// A ConfigBase built from one string resolved by ez.rgr. It holds a BatchKey numbered 2018, the
/// same fixed SessionParameters spec shape as the other provider, a list of byte codes, and a
/// nested holder for one string.
/// </summary>
internal sealed class ExtendedConfigurationProvider : ConfigBase
{
	private readonly BatchKey batchKey = new BatchKey(2018, (CodecOption)20);
	private readonly ResourceSpec sessionSpec = new SessionParameters((AlgorithmKind)1, (ActiveKey)16, (TimeLimit)500000, (LogLevel2)11, (BackoffMode)1);
	/// <summary>
	/// The thirteen codes keep the order written and are not sorted; 25 comes right after 120.
	/// </summary>
	private readonly System.Collections.Generic.List<byte> supportedCodes = new System.Collections.Generic.List<byte> { 111, 112, 113, 118, 119, 120, 25, 30, 31, 42, 144, 152, 153 };

	public ExtendedConfigurationProvider()
		: base(new string[] { ez.rgr(807444086) })
	{
	}

	private sealed class ValueHolder
	{
		/// <summary>
		/// Value is a plain public field, so every party holding the same ValueHolder sees the same
		/// changes.
		/// </summary>
		public string Value;
	}
}
