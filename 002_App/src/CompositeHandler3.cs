/// <summary>
/// Holds a parameter list, an access mode and a bit string; the first two must be non-null, while
/// the bit string may be null.
/// </summary>
internal sealed class CompositeHandler3 : IdentifiedObject
{
	private readonly ParameterList parameters;
	private readonly AccessMode mode;
	private readonly BitStringValue value;
	public CompositeHandler3(ParameterList a, AccessMode b, BitStringValue g)
	{
		if (a == null)
		{
			throw new System.ArgumentNullException(StringCache.LookupString(-1644787047));
		}
		parameters = a;
		if (b == null)
		{
			throw new System.ArgumentNullException(StringCache.LookupString(-1644787054));
		}
		mode = b;
		value = g;
	}
}
