/*
 * A FormattedInteger with a text label of 1 to 255 characters. When read back, the data holds a
 * 4-byte big-endian integer, a one-byte text length and the text, then an optional one-byte format
 * length and format. Each byte becomes one char. Bytes past the end of the data are skipped
 * silently rather than raising an error.
 */
using System;
using System.Buffers.Binary;

internal sealed class PrefixedString : FormattedInteger
{
    public readonly string Text;

    public PrefixedString(ByteSource4 source, byte flags, int size, string text, string format) : base(source, flags, size, format)
    {
        // The 255 limit matches the single length byte that precedes the text when it is read
        // back.
        if (string.IsNullOrEmpty(text) || text.Length > 255)
            throw new ArgumentNullException();
        Text = text;
    }

    public PrefixedString(Reader reader) : base(reader)
    {
        if (reader.GetBytes() != ((BaseUnit)this).GetBytes())
            throw new ArgumentException();
        if (reader.GetVersion() != 1)
            throw new NotSupportedException();

        byte[] data = reader.GetBytes();
        Assign(BinaryPrimitives.ReadInt32BigEndian(data));

        // Example: data 00 00 00 07 02 61 62 01 78 assigns 7, reads text "ab", and appends 'x' to
        // the format.
        int textLength = data[4];
        for (int i = 0; i < textLength; i++)
        {
            // Text starts null and += builds it a char at a time, so a zero length leaves it null
            // and truncated data gives shorter text.
            if (5 + i < data.Length)
                Text += (char)data[5 + i];
        }

        // The format block is optional; it is read only when a byte remains after the text.
        if (5 + textLength < data.Length)
        {
            int formatLength = data[5 + textLength];
            for (int i = 0; i < formatLength; i++)
            {
                if (5 + textLength + 1 + i < data.Length)
                    Assign(GetFormat() + (char)data[5 + textLength + 1 + i]);
            }
        }
    }
}
