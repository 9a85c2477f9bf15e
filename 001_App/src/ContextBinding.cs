/// <summary>
/// Groups a primary part, a pairing and an extended header as readonly fields set once, without
/// null checks.
/// </summary>
internal sealed class ContextBinding : ValueEquality
{
	private readonly Primary primary;

	private readonly Pairing pairing;

	private readonly ExtendedKeyHeader header;

	public ContextBinding(Primary primary, Pairing pairing, ExtendedKeyHeader header)
	{
		this.primary = primary;
		this.pairing = pairing;
		this.header = header;
	}
}
