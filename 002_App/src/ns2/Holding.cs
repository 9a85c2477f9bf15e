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

		internal readonly int id;

		internal readonly string title;

		internal readonly ListItemKind kind;

		internal readonly HoldingDetail category;

		public Holding(int id, string title, ListItemKind kind, HoldingDetail category)
		{
			this.id = id;
			this.title = title;
			this.kind = kind;
			this.category = category;
		}
	}
}
