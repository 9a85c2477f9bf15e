/*
 * Formats the stored text by inserting a separator through it at fixed steps.
 */
using System;

internal sealed class TextHolder
{
    protected string text;

    public TextHolder(string a_0)
    {
        text = a_0;
    }

    public override string ToString()
    {
        if (text == null)
            return string.Empty;

        // Text already containing this marker is returned unchanged.
        if (text.Contains(kss.ckke(180675566)))
            return text;

        string str2 = text;
        // Positions 5, 11, 17… are tested against the lengthening string. A 5-character text gets
        // no insert, and a 6-character one gets one insert before its last character.
        for (int num = 5; num < str2.Length; num += 6)
        {
            str2 = str2.Insert(num, kss.ckke(2085925751));
        }
        return str2;
    }
}
