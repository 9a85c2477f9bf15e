/*
 * Pairs an ObjectIdentifier, which must not be null, with a BoxCollection2 of values, which may be
 * null.
 */
using System;

internal sealed class AttributeEntry : ValueEquality
{
	public AttributeEntry(ObjectIdentifier oid, BoxCollection2 values)
	{
		if (oid == null)
		{
			throw new ArgumentNullException(StringResolver2.Get(-1666476768));
		}
		this.identifier = oid;
		this.values = values;
	}

	private readonly ObjectIdentifier identifier;

	private readonly BoxCollection2 values;
}
