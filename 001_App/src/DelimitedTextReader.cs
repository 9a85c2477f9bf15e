/*
 * Stores text, a delimiter and a cursor position, rejecting null text and rejecting a quote or
 * backslash as the delimiter.
 */
using System;

internal sealed class DelimitedTextReader
{
    private readonly string text;

    private readonly char delimiter;

    private int position;

    public DelimitedTextReader(string a, char b)
    {
        if (a == null)
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666479742));
        }
        else if (b == '"' || b == '\\')
        {
            throw new ArgumentException(StringResolver2.tec(-1666479731), StringResolver2.tec(-1666479696));
        }

        text = a;
        delimiter = b;
        // The cursor starts at -1, before the first character, or at 0 when the text is empty.
        position = a.Length < 1 ? 0 : -1;
    }
}
