/*
 * Binds a required provider to a route. A null provider throws ArgumentNullException, while a null
 * route is stored as is.
 */
using System;

internal sealed class ProviderBinding3
	: ValueEquality
{
	private readonly acj _provider;
	private readonly RouteBinding _route;

	public ProviderBinding3(acj provider, RouteBinding route)
	{
		_provider = provider ?? throw new ArgumentNullException(StringResolver2.tec(-1666972839));
		_route = route;
	}
}
