using System;
using System.Collections.Generic;
using App.Archives;
using ns15;
using ns26;
using ns34;
using ns36;
using ns37;
using ns45;
using ns62;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds the editor core's: the program's folder,
	/// the keys of its encrypted formats, the look-up of item definitions and the tune's
	/// history.
	/// </summary>
	internal static partial class EditorUtilities
	{
		/// <summary>
		/// The key of the item databases' index (ListSerializer, DatabaseSchema.class907_8).
		/// </summary>
		private static readonly byte[] databaseKey = new byte[]
		{
			0xAE, 0x67, 0x30, 0x64, 0x3F, 0x00, 0x1D, 0xD2, 0x40, 0xB2, 0x15, 0x54, 0x84, 0x01, 0xC3, 0xC7,
			0x7A, 0xE5, 0xA8, 0xD2, 0x9B, 0x34, 0xCF, 0xDD, 0x9D, 0x31, 0xF9, 0xD9, 0xC3, 0x43, 0x8B, 0xAA
		};

		/// <summary>
		/// The key of a tune's embedded history (TimestampedList).
		/// </summary>
		private static readonly byte[] historyKey = new byte[]
		{
			0xC1, 0x80, 0xB0, 0xBE, 0x7E, 0xF3, 0x1C, 0x9E, 0x39, 0x24, 0xC9, 0xB2, 0x0F, 0xD4, 0x1E, 0x2A,
			0x14, 0x4A, 0x7D, 0x32, 0x2F, 0x82, 0x78, 0x44, 0xBF, 0x19, 0xE8, 0xB1, 0x82, 0x7A, 0xD3, 0x76
		};

		internal static byte[] smethod_2481()
		{
			return (byte[])databaseKey.Clone();
		}

		internal static byte[] smethod_320()
		{
			return (byte[])historyKey.Clone();
		}

		/// <summary>
		/// The program's folder, where its data files lie (without a trailing separator).
		/// </summary>
		internal static string GetProgramFolder()
		{
			return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
		}

		/// <summary>
		/// The definition of the table item in the model's database entries, or null.
		/// </summary>
		internal static DataSource FindTable(DataModel model, int id)
		{
			foreach (EditorRecord record in model.records)
			{
				foreach (DataSource source in record.tables)
				{
					if (source.itemId == id)
					{
						return source;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// True when one of the model's database entries defines the item, of any kind.
		/// </summary>
		internal static bool HasItem(DataModel model, int id)
		{
			foreach (EditorRecord record in model.records)
			{
				foreach (ns62.CardInfo card in record.choices)
				{
					if (card.ItemId == id)
					{
						return true;
					}
				}
				foreach (FlagEntryB entry in record.values)
				{
					if (entry.ItemId == id)
					{
						return true;
					}
				}
				foreach (DataSource source in record.tables)
				{
					if (source.itemId == id)
					{
						return true;
					}
				}
				foreach (FlagEntryD entry in record.grids)
				{
					if (entry.Id == id)
					{
						return true;
					}
				}
				foreach (ColumnInfo column in record.commands)
				{
					if (column.ItemId == id)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// True when the level is above the one reached so far.
		/// </summary>
		internal static bool IsHigherLevel(Class889 reached, Class889 level)
		{
			return level.number > reached.number;
		}

		internal static LogEvent[] GetHistoryEvents(TimestampedList list)
		{
			LogEvent[] events = new LogEvent[((ICollection<LogEvent>)list).Count];
			((ICollection<LogEvent>)list).CopyTo(events, 0);
			return events;
		}

		/// <summary>
		/// The earlier version of the tune kept in its history at the index (events in the order
		/// they were added), or null when the event holds none that reads.
		/// </summary>
		internal static DeviceList GetHistoryVersion(DeviceList tune, int index)
		{
			byte[] data = ((IList<LogEvent>)tune.timestampedList_0)[index].GetData() as byte[];
			if (data == null)
			{
				return null;
			}
			ParseResult<DeviceList>.ParseOutcome outcome = new ModuleExporter().method_1(data);
			return outcome.enum19_0 == ParseStatus.const_0 ? outcome.gparam_0 : null;
		}
	}
}
