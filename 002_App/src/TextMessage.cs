/*
 * Builds a text message from given values, or parses one from a format-1 record payload holding a
 * big-endian int, a length-prefixed text and a second length-prefixed string.
 */
using System;
using System.Buffers.Binary;

internal sealed class TextMessage : FormattedValue2
{
	public readonly string Text;

	public TextMessage(Marker2 marker, byte kind, int id, string text, string label)
		: base(marker, kind, id, label)
	{
		if (string.IsNullOrEmpty(text) || text.Length > 255)
		{
			throw new ArgumentNullException();
		}
		Text = text;
	}

	public TextMessage(RecordReader reader)
		: base(reader)
	{
		if (reader.GetPayload() != ((TimestampedRecord)this).GetPayload())
		{
			throw new ArgumentException();
		}
		if (reader.ReadFormatCode() == 1)
		{
			SetValue(BinaryPrimitives.ReadInt32BigEndian(reader.GetPayload()));
			// Byte 4 holds the text length n, and bytes 5 to 4+n are each cast to char. Any byte
			// past the payload end is skipped.
			for (int i = 0; i < (int)reader.GetPayload()[4]; i++)
			{
				if (5 + i < reader.GetPayload().Length)
				{
					Text += (char)reader.GetPayload()[5 + i];
				}
			}
			if (5 + (int)reader.GetPayload()[4] < reader.GetPayload().Length)
			{
				// The second length byte sits at 5+n, for example at offset 8 when n is 3.
				for (int j = 0; j < (int)reader.GetPayload()[5 + reader.GetPayload()[4]]; j++)
				{
					if (5 + (int)reader.GetPayload()[4] + 1 + j < reader.GetPayload().Length)
					{
						SetValue(GetValueText() + (char)reader.GetPayload()[5 + (int)reader.GetPayload()[4] + 1 + j]);
					}
				}
			}
			return;
		}
		throw new NotSupportedException();
	}
}
