using System;
using System.Collections.Generic;
using System.IO;
using ns26;
using ns34;
using ns36;
using ns37;
using ns45;
using ns60;
using ns62;

namespace ns49
{
	/// <summary>
	/// The format of one entry of the item database (Editor.HPTdb), as ListSerializer writes it
	/// after the index and ItemCollection4 reads it back. Little-endian, strings as BinaryWriter
	/// writes them: a version byte (2); then the choices, values, tables, grids and commands,
	/// each as a count (ushort) and per definition the item id (int), the key (ushort), its
	/// flag (bool), its title and its category. A choice adds its address (uint), bytes (byte)
	/// and its choices as a count (ushort) and each stored number (uint) and name. A value adds
	/// address, bytes, scale and offset (double) and unit. A table adds its form kind (int),
	/// address (uint), rows and columns (int), bytes per value (byte), scale and offset
	/// (double), unit, and its row and column axis as a count (ushort), the values (double) and
	/// the unit; a table of slices (form kind 19, 20 with two) adds its selector(s) as a name
	/// and an axis. A grid adds address, rows (int), shown only (bool), how its rows depend
	/// (byte) and its columns as a count (ushort) and each caption, width (int), bytes, scale
	/// and named settings as a choice's. A command adds its operating system. Nothing may
	/// follow.
	/// </summary>
	internal sealed class DatabaseOptions : ParseResult<EditorRecord>
	{
		private const byte Version = 2;

		protected override void WriteItems(EditorRecord items, Stream stream)
		{
			using (BinaryWriter writer = new BinaryWriter(stream, System.Text.Encoding.UTF8, true))
			{
				writer.Write(Version);
				writer.Write((ushort)items.choices.Count);
				foreach (CardInfo card in items.choices)
				{
					WriteCommon(writer, card.ItemId, card.ListKey, card.IsKeySet, card.Title, card.Category);
					writer.Write(card.Address);
					writer.Write((byte)card.ByteCount);
					WriteNames(writer, card.Choices);
				}
				writer.Write((ushort)items.values.Count);
				foreach (FlagEntryB entry in items.values)
				{
					WriteCommon(writer, entry.ItemId, entry.ListKey, entry.IsKeySet, entry.Title, entry.Category);
					writer.Write(entry.Address);
					writer.Write((byte)entry.ByteCount);
					writer.Write(entry.Scale);
					writer.Write(entry.Offset);
					writer.Write(entry.Unit);
				}
				writer.Write((ushort)items.tables.Count);
				foreach (DataSource source in items.tables)
				{
					WriteCommon(writer, source.itemId, source.key, source.isKeySet, source.Title, source.Category);
					writer.Write((int)source.formKind);
					writer.Write(source.address);
					writer.Write(source.rowCount);
					writer.Write(source.columnCount);
					writer.Write((byte)source.valueSize);
					writer.Write(source.scale);
					writer.Write(source.offset);
					writer.Write(source.unit);
					WriteAxis(writer, source.rowAxis, source.rowAxisUnit);
					WriteAxis(writer, source.columnAxis, source.columnAxisUnit);
					if (source is CoefficientSource slices)
					{
						WriteSelector(writer, slices.selector);
					}
					if (source is ValueTable table)
					{
						WriteSelector(writer, table.secondSelector);
					}
				}
				writer.Write((ushort)items.grids.Count);
				foreach (FlagEntryD entry in items.grids)
				{
					WriteCommon(writer, entry.Id, entry.Key, entry.IsKeySet, entry.Title, entry.Category);
					writer.Write(entry.Address);
					writer.Write(entry.RowCount);
					writer.Write(entry.IsReadOnly);
					writer.Write((byte)entry.RowState);
					writer.Write((ushort)entry.Columns.Count);
					foreach (FlagEntryD.GridColumn column in entry.Columns)
					{
						writer.Write(column.Caption);
						writer.Write(column.Width);
						writer.Write((byte)column.ByteCount);
						writer.Write(column.Scale);
						WriteNames(writer, column.SettingNames == null ? new List<KeyValuePair<uint, string>>() : new List<KeyValuePair<uint, string>>(column.SettingNames));
					}
				}
				writer.Write((ushort)items.commands.Count);
				foreach (ColumnInfo column in items.commands)
				{
					WriteCommon(writer, column.ItemId, column.ushort_0, column.bool_0, column.Title, column.Category);
					writer.Write(column.OperatingSystem);
				}
			}
		}

		private static void WriteCommon(BinaryWriter writer, int id, ushort key, bool flag, string title, string category)
		{
			writer.Write(id);
			writer.Write(key);
			writer.Write(flag);
			writer.Write(title);
			writer.Write(category);
		}

		private static void WriteNames(BinaryWriter writer, IList<KeyValuePair<uint, string>> names)
		{
			writer.Write((ushort)names.Count);
			foreach (KeyValuePair<uint, string> name in names)
			{
				writer.Write(name.Key);
				writer.Write(name.Value);
			}
		}

		private static void WriteSelector(BinaryWriter writer, Class2541 selector)
		{
			writer.Write(selector.name);
			WriteAxis(writer, selector.values, selector.unit);
		}

		private static void WriteAxis(BinaryWriter writer, double[] values, string unit)
		{
			writer.Write((ushort)values.Length);
			foreach (double value in values)
			{
				writer.Write(value);
			}
			writer.Write(unit);
		}

		/// <summary>
		/// A short or damaged entry gives const_1, an unknown version const_2.
		/// </summary>
		protected override ParseOutcome ReadFromStream(Stream stream)
		{
			int version = stream.ReadByte();
			if (version == -1)
			{
				return new ParseOutcome(ParseStatus.const_1);
			}
			if (version != Version)
			{
				return new ParseOutcome(ParseStatus.const_2);
			}
			try
			{
				using (BinaryReader reader = new BinaryReader(stream, System.Text.Encoding.UTF8, true))
				{
					EditorRecord record = new EditorRecord();
					int count = reader.ReadUInt16();
					for (int i = 0; i < count; i++)
					{
						CardInfo card = new CardInfo();
						ReadCommon(reader, out card.ItemId, out card.ListKey, out card.IsKeySet, out card.Title, out card.Category);
						card.Address = reader.ReadUInt32();
						card.ByteCount = reader.ReadByte();
						card.Choices.AddRange(ReadNames(reader));
						record.choices.Add(card);
					}
					count = reader.ReadUInt16();
					for (int i = 0; i < count; i++)
					{
						FlagEntryB entry = new FlagEntryB();
						ReadCommon(reader, out entry.ItemId, out entry.ListKey, out entry.IsKeySet, out entry.Title, out entry.Category);
						entry.Address = reader.ReadUInt32();
						entry.ByteCount = reader.ReadByte();
						entry.Scale = reader.ReadDouble();
						entry.Offset = reader.ReadDouble();
						entry.Unit = reader.ReadString();
						record.values.Add(entry);
					}
					count = reader.ReadUInt16();
					for (int i = 0; i < count; i++)
					{
						int id;
						ushort key;
						bool flag;
						string title;
						string category;
						ReadCommon(reader, out id, out key, out flag, out title, out category);
						ns0.ItemFormKind kind = (ns0.ItemFormKind)reader.ReadInt32();
						DataSource source = kind == ns0.ItemFormKind.const_20 ? new ValueTable() : (kind == ns0.ItemFormKind.const_19 ? new CoefficientSource() : new DataSource());
						source.itemId = id;
						source.key = key;
						source.isKeySet = flag;
						source.Title = title;
						source.Category = category;
						source.formKind = kind;
						source.address = reader.ReadUInt32();
						source.rowCount = reader.ReadInt32();
						source.columnCount = reader.ReadInt32();
						source.valueSize = reader.ReadByte();
						source.scale = reader.ReadDouble();
						source.offset = reader.ReadDouble();
						source.unit = reader.ReadString();
						source.rowAxis = ReadAxis(reader, out source.rowAxisUnit);
						source.columnAxis = ReadAxis(reader, out source.columnAxisUnit);
						if (source is CoefficientSource slices)
						{
							slices.selector = ReadSelector(reader);
						}
						if (source is ValueTable table)
						{
							table.secondSelector = ReadSelector(reader);
						}
						record.tables.Add(source);
					}
					count = reader.ReadUInt16();
					for (int i = 0; i < count; i++)
					{
						FlagEntryD entry = new FlagEntryD();
						ReadCommon(reader, out entry.Id, out entry.Key, out entry.IsKeySet, out entry.Title, out entry.Category);
						entry.Address = reader.ReadUInt32();
						entry.RowCount = reader.ReadInt32();
						entry.IsReadOnly = reader.ReadBoolean();
						entry.RowState = (FlagEntryD.GridRowState)reader.ReadByte();
						int columns = reader.ReadUInt16();
						for (int j = 0; j < columns; j++)
						{
							FlagEntryD.GridColumn column = new FlagEntryD.GridColumn();
							column.Caption = reader.ReadString();
							column.Width = reader.ReadInt32();
							column.ByteCount = reader.ReadByte();
							column.Scale = reader.ReadDouble();
							List<KeyValuePair<uint, string>> names = ReadNames(reader);
							if (names.Count != 0)
							{
								column.SettingNames = new Dictionary<uint, string>();
								foreach (KeyValuePair<uint, string> name in names)
								{
									column.SettingNames[name.Key] = name.Value;
								}
							}
							entry.Columns.Add(column);
						}
						record.grids.Add(entry);
					}
					count = reader.ReadUInt16();
					for (int i = 0; i < count; i++)
					{
						ColumnInfo column = new ColumnInfo();
						ReadCommon(reader, out column.ItemId, out column.ushort_0, out column.bool_0, out column.Title, out column.Category);
						column.OperatingSystem = reader.ReadString();
						record.commands.Add(column);
					}
					if (stream.Position != stream.Length)
					{
						return new ParseOutcome(ParseStatus.const_1);
					}
					return new ParseOutcome(ParseStatus.const_0, record);
				}
			}
			catch (EndOfStreamException)
			{
				return new ParseOutcome(ParseStatus.const_1);
			}
			catch (FormatException)
			{
				return new ParseOutcome(ParseStatus.const_1);
			}
		}

		private static void ReadCommon(BinaryReader reader, out int id, out ushort key, out bool flag, out string title, out string category)
		{
			id = reader.ReadInt32();
			key = reader.ReadUInt16();
			flag = reader.ReadBoolean();
			title = reader.ReadString();
			category = reader.ReadString();
		}

		private static List<KeyValuePair<uint, string>> ReadNames(BinaryReader reader)
		{
			List<KeyValuePair<uint, string>> names = new List<KeyValuePair<uint, string>>();
			int count = reader.ReadUInt16();
			for (int i = 0; i < count; i++)
			{
				uint value = reader.ReadUInt32();
				names.Add(new KeyValuePair<uint, string>(value, reader.ReadString()));
			}
			return names;
		}

		private static Class2541 ReadSelector(BinaryReader reader)
		{
			Class2541 selector = new Class2541();
			selector.name = reader.ReadString();
			selector.values = ReadAxis(reader, out selector.unit);
			return selector;
		}

		private static double[] ReadAxis(BinaryReader reader, out string unit)
		{
			double[] values = new double[reader.ReadUInt16()];
			for (int i = 0; i < values.Length; i++)
			{
				values[i] = reader.ReadDouble();
			}
			unit = reader.ReadString();
			return values;
		}
	}
}
