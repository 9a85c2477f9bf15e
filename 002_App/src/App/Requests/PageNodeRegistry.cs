using System.Collections.Generic;
using ns2;

namespace App.Requests
{
	/// <summary>
	/// Every item the editor knows, in the order the item database lists them. Filled when the
	/// item database is read; the navigator, the comparison log and ShowItem look items up here.
	/// </summary>
	internal static class PageNodeRegistry
	{
		internal static readonly List<Holding> pages = new List<Holding>();
	}
}
