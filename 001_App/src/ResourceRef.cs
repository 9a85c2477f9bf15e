/*
 * Refers to a resource through a pairing, a primary or an extended key header, along with an
 * integer kind.
 */
using System;

internal sealed class ResourceRef
	: ValueEquality
{
    private readonly Pairing pairing;
    private readonly Primary primary;
    private readonly ExtendedKeyHeader header;
    private readonly int kind;

	public ResourceRef(DataSource2 source)
	{
		// Tag 0 is checked before tag 1, and any other tag throws; kind is 0 in both cases.
		if (source.HasTag(0))
		{
			pairing = Pairing.GetInstance(source, true);
		}
		else if (source.HasTag(1))
		{
			primary = Primary.GetInstance(source, true);
		}
		else
		{
			throw new ArgumentException(StringResolver2.Resolve(-1666477796));
		}
		kind = 0;
	}

	public ResourceRef(Pairing value, int tag)
	{
		pairing = value;
		kind = tag;
	}

	public ResourceRef(Primary value, int tag)
	{
		primary = value;
		kind = tag;
	}

	public ResourceRef(ExtendedKeyHeader value)
	{
		header = value;
		kind = 1;
	}
}
