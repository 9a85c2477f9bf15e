using System.Collections.Generic;
using System.IO;
using App.Contracts;
using ns2;
using ns26;
using ns34;
using ns36;
using ns37;
using ns45;
using ns62;

namespace App.Requests
{
	/// <summary>
	/// Every item the editor knows, in the order the item database lists them. Filled when the
	/// item database is read; the navigator, the comparison log and ShowItem look items up here.
	/// </summary>
	internal static class PageNodeRegistry
	{
		internal static readonly List<Holding> pages = CollectItems(new ns10.EditorDatabaseCache<EditorRecord>(DatabaseSchema.class907_8, new ns49.DatabaseOptions(), Path.Combine(ns60.EditorUtilities.GetProgramFolder(), "Editor.HPTdb")));

		/// <summary>
		/// The items the database's entries define, each once: its id, the title and category of
		/// its first definition and the kind its definition is of (choice, value, table, grid,
		/// command).
		/// </summary>
		internal static List<Holding> CollectItems(ItemCollection4<EditorRecord> database)
		{
			List<Holding> items = new List<Holding>();
			HashSet<int> seen = new HashSet<int>();
			foreach (EditorRecord record in database.GetAll2())
			{
				if (record == null)
				{
					continue;
				}
				foreach (CardInfo card in record.choices)
				{
					Add(items, seen, card.ItemId, card.Title, Holding.ListItemKind.Choice, card.Category);
				}
				foreach (FlagEntryB entry in record.values)
				{
					Add(items, seen, entry.ItemId, entry.Title, Holding.ListItemKind.Value, entry.Category);
				}
				foreach (DataSource source in record.tables)
				{
					Add(items, seen, source.itemId, source.Title, Holding.ListItemKind.Table, source.Category);
				}
				foreach (FlagEntryD entry in record.grids)
				{
					Add(items, seen, entry.Id, entry.Title, Holding.ListItemKind.Grid, entry.Category);
				}
				foreach (ColumnInfo column in record.commands)
				{
					Add(items, seen, column.ItemId, column.Title, Holding.ListItemKind.Command, column.Category);
				}
			}
			return items;
		}

		private static void Add(List<Holding> items, HashSet<int> seen, int id, string title, Holding.ListItemKind kind, string category)
		{
			if (seen.Add(id))
			{
				items.Add(new Holding(id, title, kind, new HoldingDetail(category)));
			}
		}
	}
}
