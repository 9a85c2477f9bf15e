using System.Collections.Generic;
using ns36;

namespace ns37
{
	internal partial class ItemList
	{
		private readonly List<LogEvent> innerList;

		/// <summary>
		/// The highest level among the events added.
		/// </summary>
		private Class889 latestStamp;
	}
}
