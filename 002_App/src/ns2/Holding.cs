using App.Contracts;

namespace ns2
{
	/// <summary>
	/// One item of the editor as the navigator and the category pages list it: its id (the key
	/// its definitions carry in the item database), its title, its kind and the category it is
	/// filed under.
	/// </summary>
	internal sealed class Holding
	{
		/// <summary>
		/// What an item is: a table opens in its own window; the other kinds are rows of a
		/// category page.
		/// </summary>
		internal enum ListItemKind
		{
			Header,
			Spacer,
			Table,
			Chart,
			Scalar,
			Choice,
			Value,
			Grid,
			Command,
			Hidden
		}

		internal readonly int int_0;

		internal readonly string string_0;

		internal readonly ListItemKind enum121_0;

		internal readonly HoldingDetail class817_0;

		public Holding(int id, string title, ListItemKind kind, HoldingDetail category)
		{
			this.int_0 = id;
			this.string_0 = title;
			this.enum121_0 = kind;
			this.class817_0 = category;
		}
	}
}
