/*
 * Maps names to object identifiers through one static, case-insensitive table that the static
 * constructor fills once from resolved strings. Each instance wraps the handler it is given and
 * keeps a digest and a wrapped box alongside it.
 */
using System;
using System.Collections.Generic;

internal sealed class AlgorithmOidMap
	: ByteSink
{
	readonly HandlerBase _handler;
	readonly WrappedBox _wrapped;
	readonly DigestBase _digest;

	bool _done = false;

	/// <summary>
	/// Keys compare ordinal and ignore case, so two names that differ only in letter case reach the
	/// same entry. Entries are set through the indexer, so a repeated key replaces the earlier
	/// value instead of throwing.
	/// </summary>
	static readonly IDictionary<string, ObjectIdentifier> algorithms
		= new Dictionary<string, ObjectIdentifier>(StringComparer.OrdinalIgnoreCase);

	static AlgorithmOidMap()
	{
		algorithms[StringResolver2.tec(-1666499933)] = ObjectIdentifiers.aoty;
		algorithms[StringResolver2.tec(-1666487479)] = ObjectIdentifiers.SecondOidFirst;
		algorithms[StringResolver2.tec(-1666499917)] = ObjectIdentifiers.SecondOidThird;

		algorithms[StringResolver2.tec(-1666499246)] = ObjectIds.SideFirst;
		algorithms[StringResolver2.tec(-1666499234)] = KeyRegistry.BaseEntry04;
		algorithms[StringResolver2.tec(-1666499220)] = KeyRegistry.BaseEntry01;
		algorithms[StringResolver2.tec(-1666499206)] = KeyRegistry.BaseEntry02;
		algorithms[StringResolver2.tec(-1666499320)] = KeyRegistry.BaseEntry03;
		algorithms[StringResolver2.tec(-1666559388)] = KeyRegistry.BaseEntry05;
		algorithms[StringResolver2.tec(-1666559370)] = KeyRegistry.BaseEntry06;
		algorithms[StringResolver2.tec(-1666487612)] = KeyRegistry.BaseEntry07;
		algorithms[StringResolver2.tec(-1666487529)] = KeyRegistry.BaseEntry08;
		algorithms[StringResolver2.tec(-1666487514)] = KeyRegistry.BaseEntry09;
		algorithms[StringResolver2.tec(-1666487499)] = KeyRegistry.BaseEntry10;

		algorithms[StringResolver2.tec(-1666487463)] = ChannelMemberRefs.apaa;
		algorithms[StringResolver2.tec(-1666499864)] = ChannelMemberRefs.apab;
		algorithms[StringResolver2.tec(-1666487372)] = ChannelMemberRefs.apac;
	}

	public AlgorithmOidMap(HandlerBase handler, DigestBase digest, WrappedBox wrapped)
	{
		// The incoming handler is not stored directly: it is wrapped in an och instance, and
		// _handler holds that wrapper.
		_handler = new och(handler);
		_digest = digest;
		_wrapped = wrapped;
	}
}
