/*
 * Pairs a required context with an id-to-bytes map.
 */
using System;
using System.Collections.Generic;

internal sealed class KeyedTableSource
{
	public KeyedTableSource(ContextBase cipher, IDictionary<int, byte[]> parameters)
	{
		// Only the context is checked. A null parameters map is stored as given.
		bool flag = cipher == null;
		if (flag)
		{
			throw new ArgumentNullException(StringResolver2.tec(-1666616912));
		}
		this.context = cipher;
		this.parameters = parameters;
	}

	private readonly ContextBase context;

	private readonly IDictionary<int, byte[]> parameters;
}
