/// <summary>
/// Holds one Asn1Container taken from a chain entry's comparison key, a named entry or an object
/// identifier.
/// </summary>
internal sealed class IdentifierWrapper : ValueEquality, IDescribable
{
	public IdentifierWrapper(ChainEntry chain)
	{
		this.value = chain.GetComparisonKey();
	}
	public IdentifierWrapper(NamedEntry entry)
	{
		this.value = entry;
	}
	public IdentifierWrapper(ObjectIdentifier identifier)
	{
		this.value = identifier;
	}
	private readonly Asn1Container value;
}
