using System.Collections;
using System.Collections.Generic;
using ns27;

namespace ns29
{
	/// <summary>
	/// The registered controllers.
	/// </summary>
	internal sealed class ControllerList : IEnumerable<ControllerEntry>, IEnumerable
	{
		private readonly IList<ControllerEntry> entries;

		public ControllerList(IList<ControllerEntry> entries)
		{
			this.entries = entries;
		}

		/// <summary>
		/// The registered controller with the serial, or null.
		/// </summary>
		internal ControllerEntry method_1(string serial)
		{
			foreach (ControllerEntry entry in this.entries)
			{
				if (entry.string_0 == serial)
				{
					return entry;
				}
			}
			return null;
		}

		internal bool method_2(string serial)
		{
			return this.method_1(serial) != null;
		}

		public IEnumerator<ControllerEntry> GetEnumerator()
		{
			return this.entries.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}
}
