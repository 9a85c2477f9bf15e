using System.Collections.Generic;
using ns15;

namespace ns2
{
	/// <summary>
	/// A controller's counterpart in the comparison tune and the ids of the items that differ
	/// between them.
	/// </summary>
	internal sealed class NodeMapping
	{
		internal readonly DataModel target;

		internal readonly IList<int> pageIds = new List<int>();

		public NodeMapping(DataModel target)
		{
			this.target = target;
		}
	}
}
