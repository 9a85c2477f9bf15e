/*
 * Abstract base holding a map from object identifiers to ValueEquality entries, supplied through
 * its protected constructor.
 */
using System.Collections.Generic;

internal abstract class LookupBase
{
	private readonly IDictionary<ObjectIdentifier, ValueEquality> entries;

	protected internal LookupBase(IDictionary<ObjectIdentifier, ValueEquality> entries)
	{
		this.entries = entries;
	}
}
