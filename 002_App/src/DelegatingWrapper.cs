using System;

internal sealed class DelegatingWrapper : IByteSink5
{
	/// <summary>
	/// The inner sink cannot be null, so forwarding calls never need to check it.
	/// </summary>
	public DelegatingWrapper(IByteSink5 inner)
	{
		if (inner == null)
		{
			// The exception is thrown before any field is set.
			throw new ArgumentNullException(StringCache.LookupString(-1644736494));
		}
		this.inner = inner;
	}

	protected readonly IByteSink5 inner;
}
