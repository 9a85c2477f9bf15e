/*
 * Pairs a link, built from an id and two tagged payloads, with empty lists of function wrappers
 * and result sets.
 */
using System.Collections.Generic;

internal sealed class ChannelGroup
{
	private readonly ChannelLink _link;

	private readonly List<FunctionWrapper> _functions = new List<FunctionWrapper>();

	private readonly List<ResultSet> _results = new List<ResultSet>();

	private BoxedIndex _index;

	public ChannelGroup(int id, TaggedPayload first, TaggedPayload second)
	{
		_link = new ChannelLink(id, first, second);
	}
}
