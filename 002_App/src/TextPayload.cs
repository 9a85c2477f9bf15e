/*
 * Text record carrying a label and a text value. The public constructor validates the label. The
 * reader constructor parses the payload: a big-endian int32 value from bytes 0 to 3, a label
 * length at byte 5 with label bytes from 6, then a text length byte followed by the text bytes.
 * Each byte becomes one char directly.
 */
using System;
using System.Buffers.Binary;

internal sealed class TextPayload : FormattedValue3
{
    public readonly string Label;

    public TextPayload(Marker2 marker, byte format, int identifier, string label, string text) : base(marker, format, identifier, text)
    {
        // The label must have 1 to 255 chars, so it fits the one-byte length used in the payload
        // layout; an empty or null label also throws ArgumentNullException.
        if (string.IsNullOrEmpty(label) || label.Length > 255)
        {
            throw new ArgumentNullException();
        }
        Label = label;
    }

    internal TextPayload(RecordReader reader) : base(reader)
    {
        // The reader must expose the same payload as this record, and format code 1 is the only
        // one supported.
        if (reader.GetPayload() != ((TimestampedRecord)this).GetPayload())
        {
            throw new ArgumentException();
        }
        if (reader.ReadFormatCode() != 1)
        {
            throw new NotSupportedException();
        }
        SetValue(BinaryPrimitives.ReadInt32BigEndian(reader.GetPayload()));
        int i;
        // Label bytes that would run past the payload end are skipped, so a too-large length byte
        // yields a shorter label instead of throwing.
        for (i = 0; i < reader.GetPayload()[5]; i++)
        {
            if (6 + i < reader.GetPayload().Length)
            {
                Label += (char)reader.GetPayload()[6 + i];
            }
        }
        // The text length byte sits right after the label. For example, with byte 5 equal to 2 it
        // is byte 8, and text bytes start at 9. Each byte is appended only while it lies within
        // the payload.
        if (6 + reader.GetPayload()[5] < reader.GetPayload().Length)
        {
            int j;
            for (j = 0; j < reader.GetPayload()[6 + reader.GetPayload()[5]]; j++)
            {
                if (6 + reader.GetPayload()[5] + 1 + j < reader.GetPayload().Length)
                {
                    SetValue(GetText() + (char)reader.GetPayload()[6 + reader.GetPayload()[5] + 1 + j]);
                }
            }
        }
    }
}
