/*
 * Describes a colour entry made of a kind byte and up to four strings. It is built either from
 * explicit values or by parsing a Reader payload. The parser reads the kind byte, then up to four
 * length-prefixed strings, one byte per character. It stops quietly where the payload ends, so any
 * string not reached stays null. ToString chooses its output by format string: an empty format
 * falls back to a default from StreamTables.
 */
#pragma warning disable IDE0060

internal sealed partial class ColorSpec : BaseUnit
{
    public ColorSpec.ColorKind Kind;

    public string Primary;

    public string Secondary;

    public string Tertiary;

    public string Quaternary;

    public ColorSpec(ColorSpec.ColorKind algorithm, string modulus, string exponent, string key, string associatedCertificate)
        : base((byte)1, (byte)0)
    {
        Kind = algorithm;
        Primary = modulus;
        Secondary = exponent;
        Tertiary = key;
        Quaternary = associatedCertificate;
    }

    public ColorSpec(Reader input)
        : base(input)
    {
        if (input.GetPayload() != GetPayload())
        {
            throw new System.ArgumentException();
        }

        if (input.GetVersion() != 1)
        {
            throw new System.NotSupportedException();
        }

        // Trace of the layout: the payload [2, 3, 'a', 'b', 'c', 1, 'x'] gives Kind 2, Primary
        // "abc" and Secondary "x". Parsing then stops at the end of the payload, so Tertiary and
        // Quaternary stay null.
        int option = 0;
        Kind = (ColorSpec.ColorKind)input.GetPayload()[option++];
        // A length byte allows at most 255 characters per string. Each byte becomes one char
        // directly, with no text decoding.
        byte length = input.GetPayload()[option++];

        for (int index = 0; index < length; index++)
        {
            // If a length byte promises more bytes than remain, the string is cut short and every
            // later field stays null.
            if (option == input.GetPayload().Length)
            {
                return;
            }

            // The string fields start as null. Appending a char to null gives a one-character
            // string, so no initialisation is needed.
            Primary += (char)input.GetPayload()[option++];
        }

        // Each check before a length byte stops the read from going past the end of the payload
        // when the data stops after a complete string.
        if (option == input.GetPayload().Length)
        {
            return;
        }

        length = input.GetPayload()[option++];
        for (int index = 0; index < length; index++)
        {
            if (option == input.GetPayload().Length)
            {
                return;
            }

            Secondary += (char)input.GetPayload()[option++];
        }

        if (option == input.GetPayload().Length)
        {
            return;
        }

        length = input.GetPayload()[option++];
        for (int index = 0; index < length; index++)
        {
            if (option == input.GetPayload().Length)
            {
                return;
            }

            Tertiary += (char)input.GetPayload()[option++];
        }

        if (option == input.GetPayload().Length)
        {
            return;
        }

        length = input.GetPayload()[option++];
        for (int index = 0; index < length; index++)
        {
            if (option == input.GetPayload().Length)
            {
                return;
            }

            Quaternary += (char)input.GetPayload()[option++];
        }
    }

    public override string ToString(string format, System.IFormatProvider formatProvider)
    {
        string tmp;
        if (string.IsNullOrEmpty(format))
        {
            format = StreamTables.GetString(420105187);
        }

        if (formatProvider == null)
        {
            formatProvider = System.Globalization.CultureInfo.CurrentCulture;
        }

        if (format == StringResolver2.Get(-1667195289))
        {
            tmp = StreamTables.GetString(976869284);
        }
        else if (format == StringResolver2.Get(-1667195281))
        {
            // Kind is cast to its underlying byte and formatted with a format string from the
            // table. The four strings are joined between fixed separators; a null string adds
            // nothing.
            tmp = StreamTables.GetString(1275294661) + ((byte)Kind).ToString(StreamTables.GetString(2071358549)) + StreamTables.GetString(1836828070) + Primary + StreamTables.GetString(1111846363) + Secondary + StreamTables.GetString(472900992) + Tertiary + StreamTables.GetString(1080553126) + Quaternary;
        }
        else
        {
            // Any other format builds the result from two recursive calls, each with a fixed
            // format, placed into a composite template.
            tmp = string.Format(StreamTables.GetString(740634035), ToString(StreamTables.GetString(1447006194), formatProvider), ToString(StreamTables.GetString(1785810783), formatProvider));
        }

        return tmp;
    }
}
