internal static partial class FeatureFlags
{
	/// <summary>
	/// Computes the flag once, on first use of the class, from cmjb.
	/// </summary>
	static FeatureFlags()
	{
		FeatureFlags.enabled = FeatureFlags.cmjb();
	}

	private static readonly bool enabled;
}
