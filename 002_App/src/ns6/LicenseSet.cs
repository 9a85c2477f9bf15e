using System.Collections.Generic;
using ns60;

namespace ns6
{
	/// <summary>
	/// The licences the session holds: one entry per hardware kind the user may work on.
	/// </summary>
	internal sealed class LicenseSet
	{
		internal readonly IList<ItemKind> ilist_0 = new List<ItemKind>();
	}
}
