using System.Collections.Generic;
using ns26;
using ns34;
using ns37;
using ns45;
using ns62;
using ns65;

namespace ns36
{
	/// <summary>
	/// One entry of the item database: the definitions of the items of the controllers it
	/// applies to (found by their software numbers, the entry's names), by kind (choices,
	/// values, tables, grids, commands).
	/// </summary>
	internal sealed class EditorRecord : Class2167
	{
		internal readonly IList<CardInfo> choices = new List<CardInfo>();

		internal readonly IList<FlagEntryB> values = new List<FlagEntryB>();

		internal readonly IList<DataSource> tables = new List<DataSource>();

		internal readonly IList<FlagEntryD> grids = new List<FlagEntryD>();

		internal readonly IList<ColumnInfo> commands = new List<ColumnInfo>();
	}
}
