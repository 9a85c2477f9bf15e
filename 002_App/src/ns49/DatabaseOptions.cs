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
	/// writes them: a version byte (1); then the choices, values, tables, grids and commands,
	/// each as a count (ushort) and per definition the item id (int), the key (ushort) and its
	/// flag (bool). A table adds its form kind (int), address (uint), rows and columns (int),
	/// bytes per value (byte), scale and offset (double), unit, and its row and column axis as
	/// a count (ushort), the values (double) and the unit. Nothing may follow.
	/// </summary>
	internal sealed class DatabaseOptions : ParseResult<EditorRecord>
	{
		private const byte Version = 1;

		protected override void WriteItems(EditorRecord items, Stream stream)
		{
			using (BinaryWriter writer = new BinaryWriter(stream, System.Text.Encoding.UTF8, true))
			{
				writer.Write(Version);
				writer.Write((ushort)items.ilist_0.Count);
				foreach (CardInfo card in items.ilist_0)
				{
					WriteCommon(writer, card.int_0, card.ushort_0, card.bool_0);
				}
				writer.Write((ushort)items.ilist_1.Count);
				foreach (FlagEntryB entry in items.ilist_1)
				{
					WriteCommon(writer, entry.int_0, entry.ushort_0, entry.bool_0);
				}
				writer.Write((ushort)items.ilist_2.Count);
				foreach (DataSource source in items.ilist_2)
				{
					WriteCommon(writer, source.int_0, source.ushort_0, source.bool_0);
					writer.Write((int)source.enum116_0);
					writer.Write(source.uint_0);
					writer.Write(source.int_1);
					writer.Write(source.int_2);
					writer.Write((byte)source.int_3);
					writer.Write(source.double_0);
					writer.Write(source.double_1);
					writer.Write(source.string_0);
					WriteAxis(writer, source.double_2, source.string_1);
					WriteAxis(writer, source.double_3, source.string_2);
				}
				writer.Write((ushort)items.ilist_3.Count);
				foreach (FlagEntryD entry in items.ilist_3)
				{
					WriteCommon(writer, entry.int_0, entry.ushort_0, entry.bool_0);
				}
				writer.Write((ushort)items.ilist_4.Count);
				foreach (ColumnInfo column in items.ilist_4)
				{
					WriteCommon(writer, column.int_0, column.ushort_0, column.bool_0);
				}
			}
		}

		private static void WriteCommon(BinaryWriter writer, int id, ushort key, bool flag)
		{
			writer.Write(id);
			writer.Write(key);
			writer.Write(flag);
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
						ReadCommon(reader, out card.int_0, out card.ushort_0, out card.bool_0);
						record.ilist_0.Add(card);
					}
					count = reader.ReadUInt16();
					for (int i = 0; i < count; i++)
					{
						FlagEntryB entry = new FlagEntryB();
						ReadCommon(reader, out entry.int_0, out entry.ushort_0, out entry.bool_0);
						record.ilist_1.Add(entry);
					}
					count = reader.ReadUInt16();
					for (int i = 0; i < count; i++)
					{
						DataSource source = new DataSource();
						ReadCommon(reader, out source.int_0, out source.ushort_0, out source.bool_0);
						source.enum116_0 = (ns0.ItemFormKind)reader.ReadInt32();
						source.uint_0 = reader.ReadUInt32();
						source.int_1 = reader.ReadInt32();
						source.int_2 = reader.ReadInt32();
						source.int_3 = reader.ReadByte();
						source.double_0 = reader.ReadDouble();
						source.double_1 = reader.ReadDouble();
						source.string_0 = reader.ReadString();
						source.double_2 = ReadAxis(reader, out source.string_1);
						source.double_3 = ReadAxis(reader, out source.string_2);
						record.ilist_2.Add(source);
					}
					count = reader.ReadUInt16();
					for (int i = 0; i < count; i++)
					{
						FlagEntryD entry = new FlagEntryD();
						ReadCommon(reader, out entry.int_0, out entry.ushort_0, out entry.bool_0);
						record.ilist_3.Add(entry);
					}
					count = reader.ReadUInt16();
					for (int i = 0; i < count; i++)
					{
						ColumnInfo column = new ColumnInfo();
						ReadCommon(reader, out column.int_0, out column.ushort_0, out column.bool_0);
						record.ilist_4.Add(column);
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

		private static void ReadCommon(BinaryReader reader, out int id, out ushort key, out bool flag)
		{
			id = reader.ReadInt32();
			key = reader.ReadUInt16();
			flag = reader.ReadBoolean();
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
