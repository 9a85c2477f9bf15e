using System;
using System.Collections.Generic;
using ns15;
using ns2;

namespace App.Streams
{
	/// <summary>
	/// What the comparison log lists: which general sections differ between the two tunes, and
	/// for each controller of the tune, the items that differ from its counterpart.
	/// </summary>
	internal sealed class TreeNodeInfo
	{
		[Flags]
		internal enum SectionFlags
		{
			None = 0,
			Notes = 1,
			MasterSlaveInfo = 2
		}

		private readonly SectionFlags sections;

		internal readonly IDictionary<DataModel, NodeMapping> mappings = new Dictionary<DataModel, NodeMapping>();

		public TreeNodeInfo(SectionFlags sections)
		{
			this.sections = sections;
		}

		internal SectionFlags GetSections()
		{
			return this.sections;
		}
	}
}
