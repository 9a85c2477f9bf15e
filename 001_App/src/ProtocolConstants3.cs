/*
 * Static settings: a prefix and a default identifier copied from Defaults3 when the type loads,
 * version bounds of 5 and 6, a per-thread set of ResultSet values, and eleven resolved message
 * strings.
 */
using System.Collections.Generic;
using System.Threading;

internal static class ProtocolConstants3
{
	internal static readonly string Prefix = Defaults3.drxs;

	internal static readonly ObjectIdentifier DefaultId = Defaults3.drxt;

	internal static readonly int MinVersion = 5;

	internal static readonly int MaxVersion = 6;

	/// <summary>
	/// The ThreadLocal is created without a factory, so its Value is null on each thread until that
	/// thread assigns a set.
	/// </summary>
	private static readonly ThreadLocal<HashSet<ResultSet>> inProgress = new ThreadLocal<HashSet<ResultSet>>();

	internal static readonly string[] Messages = new string[]
	{
		StringResolver2.tec(-1666577523),
		StringResolver2.tec(-1666577505),
		StringResolver2.tec(-1666577485),
		StringResolver2.tec(-1666577594),
		StringResolver2.tec(-1666577569),
		StringResolver2.tec(-1666577552),
		StringResolver2.tec(-1666577653),
		StringResolver2.tec(-1666577631),
		StringResolver2.tec(-1666577617),
		StringResolver2.tec(-1666577725),
		StringResolver2.tec(-1666577700)
	};
}
