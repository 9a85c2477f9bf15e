using System;
using System.Globalization;

/// <summary>
/// The parts of a code (the other half of FormattableCode, missing from the tree, written from its
/// callers), laid out as a vehicle identification number: characters 1-3 the prefix (maker),
/// 4-8 the body, 9 the check digit, 10-17 the suffix and its last six the serial number. A part
/// the code is too short for is empty.
/// </summary>
internal sealed partial class FormattableCode
{
    private const int FullLength = 17;

    /// <summary>
    /// A part of a code: its text, and as a value the number its leading digits make (0 when it
    /// starts with none), so a prefix "6G1" has the value 6.
    /// </summary>
    internal readonly struct Part
    {
        private readonly string text;

        public Part(string text)
        {
            this.text = text ?? string.Empty;
        }

        public int GetValue()
        {
            int length = 0;
            while (length < text.Length && length < 9 && char.IsDigit(text[length]))
            {
                length++;
            }
            return length == 0 ? 0 : int.Parse(text.Substring(0, length), CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return text;
        }

        public static implicit operator string(Part part)
        {
            return part.ToString();
        }
    }

    /// <summary>Whether a code has all its parts, some, or none.</summary>
    internal enum CodeKind
    {
        Empty,
        Partial,
        Full
    }

    private string Slice(int start, int length)
    {
        if (normalized == null || normalized.Length <= start)
        {
            return string.Empty;
        }
        return normalized.Substring(start, Math.Min(length, normalized.Length - start));
    }

    public Part GetPrefix()
    {
        return new Part(Slice(0, 3));
    }

    public string GetBody()
    {
        return Slice(3, 5);
    }

    public char GetCheckDigit()
    {
        string digit = Slice(8, 1);
        return digit.Length == 0 ? ' ' : digit[0];
    }

    public string GetSuffix()
    {
        return Slice(9, 8);
    }

    /// <summary>The serial number, the last six characters; 0 when they aren't all digits.</summary>
    public int GetNumber()
    {
        string serial = Slice(11, 6);
        return serial.Length == 6 && int.TryParse(serial, NumberStyles.None, CultureInfo.InvariantCulture, out int number) ? number : 0;
    }

    /// <summary>The code without its check digit: prefix, body and suffix.</summary>
    public string GetCompact()
    {
        return GetPrefix() + GetBody() + GetSuffix();
    }

    public CodeKind GetKind()
    {
        if (string.IsNullOrEmpty(normalized))
        {
            return CodeKind.Empty;
        }
        return normalized.Length == FullLength ? CodeKind.Full : CodeKind.Partial;
    }
}
