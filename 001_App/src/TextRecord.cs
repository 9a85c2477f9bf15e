/*
 * Record holding a Text string, built from arguments with a 1 to 255 character limit, or parsed
 * from a Reader's byte array. Parsing requires that array to match this object's and the reader's
 * other value to be 1; otherwise it throws NotSupportedException.
 */
using System;
using System.Buffers.Binary;

internal sealed class TextRecord : NamedBase
{
    public readonly string Text;

    public TextRecord(ByteSource4 a, byte b, int d, string g, string h) : base(a, b, d, h)
    {
        bool p = string.IsNullOrEmpty(g) || g.Length > 255;
        if (p)
        {
            throw new ArgumentNullException();
        }

        Text = g;
    }

    internal TextRecord(Reader a) : base(a)
    {
        bool g = !(a.__nd881e02ef4f36c62ee432b68() == ((BaseUnit)this).__nd881e02ef4f36c62ee432b68());
        if (g)
        {
            throw new ArgumentException();
        }

        bool h = a.__nd989965f74dc3a075cc7e37f() == 1;
        if (h)
        {
            // Bytes 0 to 3 are read as a big-endian int, e.g. 00 00 01 02 gives 258, which is
            // passed to arri.
            arri(BinaryPrimitives.ReadInt32BigEndian(a.__nd881e02ef4f36c62ee432b68()));

            // Byte 4 gives the text length, and each following byte becomes one char; indexes past
            // the array end are skipped rather than throwing.
            for (int b = 0; b < a.__nd881e02ef4f36c62ee432b68()[4]; b++)
            {
                if (5 + b < a.__nd881e02ef4f36c62ee432b68().Length)
                {
                    Text += (char)a.__nd881e02ef4f36c62ee432b68()[5 + b];
                }
            }

            bool y = 5 + a.__nd881e02ef4f36c62ee432b68()[4] < a.__nd881e02ef4f36c62ee432b68().Length;
            if (y)
            {
                // The byte after the text gives a second length, e.g. offset 7 when byte 4 is 2.
                // Each further byte is appended to duxf() and passed to arri.
                for (int d = 0; d < a.__nd881e02ef4f36c62ee432b68()[5 + a.__nd881e02ef4f36c62ee432b68()[4]]; d++)
                {
                    if (5 + a.__nd881e02ef4f36c62ee432b68()[4] + 1 + d < a.__nd881e02ef4f36c62ee432b68().Length)
                    {
                        arri(duxf() + (char)a.__nd881e02ef4f36c62ee432b68()[5 + a.__nd881e02ef4f36c62ee432b68()[4] + 1 + d]);
                    }
                }
            }
        }
        else
        {
            throw new NotSupportedException();
        }
    }
}
