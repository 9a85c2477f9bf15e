/*
 * A visitor holding an EntropyRandom, which the constructor rejects with ArgumentNullException
 * when null.
 */
using System;

sealed class NonNullHolder : ProtocolVisitor {
	readonly EntropyRandom random;
	public NonNullHolder(EntropyRandom route) {
		if (route == null)
		{
			throw new ArgumentNullException(StringCache.LookupString(-1644910887));
		}
		random = route;
	}
}
