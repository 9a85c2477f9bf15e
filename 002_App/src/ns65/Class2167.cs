using System.Collections.ObjectModel;

namespace ns65
{
	/// <summary>
	/// An entry of an item database as its index lists it: the names it is found by (software
	/// numbers; a name also finds the longer names it begins, unless it is a number), its
	/// aliases, the categories it belongs to and its label (entries without one are left out of
	/// the full listing).
	/// </summary>
	internal abstract class Class2167
	{
		internal readonly Collection<string> names = new Collection<string>();

		internal readonly Collection<string> aliases = new Collection<string>();

		internal readonly Collection<ushort> categories = new Collection<ushort>();

		internal string label;
	}
}
