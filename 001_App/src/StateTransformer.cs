using System.IO;
using ns60;

/// <summary>
/// The format of one stored table of the live table window (missing from the tree, written from its
/// callers), as ListSerializer writes it after the store's index and NamedStore reads it back.
/// Little-endian: a version byte (1), rows and columns (int), unit code and decimal places (byte),
/// the step (double), then the values (double) as a count (int) and each value.
/// </summary>
internal sealed class StateTransformer : ParseResult<ResourceHandle>
{
	private const byte Version = 1;

	protected override void WriteItems(ResourceHandle items, Stream stream)
	{
		using (BinaryWriter writer = new BinaryWriter(stream, System.Text.Encoding.UTF8, true))
		{
			writer.Write(Version);
			writer.Write(items.RowCount);
			writer.Write(items.ColumnCount);
			writer.Write((byte)items.Unit);
			writer.Write(items.DecimalPlaces);
			writer.Write(items.Resolution);
			writer.Write(items.Entries.Count);
			foreach (double entry in items.Entries)
			{
				writer.Write(entry);
			}
		}
	}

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
				ResourceHandle handle = new ResourceHandle();
				handle.RowCount = reader.ReadInt32();
				handle.ColumnCount = reader.ReadInt32();
				handle.Unit = (UnitCode)reader.ReadByte();
				handle.DecimalPlaces = reader.ReadByte();
				handle.Resolution = reader.ReadDouble();
				int count = reader.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					handle.Entries.Add(reader.ReadDouble());
				}
				return new ParseOutcome(ParseStatus.const_0, handle);
			}
		}
		catch (EndOfStreamException)
		{
			return new ParseOutcome(ParseStatus.const_1);
		}
	}
}
