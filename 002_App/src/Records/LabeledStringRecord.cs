/*
 * Extends a string record with two required labels, Raw and Index. The record can be built
 * directly or read from a diagnostic payload, then formatted as text and matched against filters.
 * The payload reader accepts format version 1 only, and Matches adds its label checks after the
 * base record's own match.
 */
using System;

namespace Records
{
    internal sealed partial class LabeledStringRecord : App.Retry.StringRecord
    {
        public LabeledStringRecord(Channels.Channels2 stringTable, byte stringOffset, int value, string raw, string index)
            : this(stringTable, stringOffset, value, raw, index, null) { }

        public LabeledStringRecord(Channels.Channels2 stringTable, byte stringOffset, int value, string raw, string index, string filler) :
            base(stringTable, stringOffset, value, filler)
        {
            // Both labels must be non-empty and at most 255 characters; if either rule is broken,
            // ArgumentNullException is thrown.
            if (String.IsNullOrEmpty(raw) || raw.Length > byte.MaxValue || String.IsNullOrEmpty(index) || index.Length > byte.MaxValue)
                throw new ArgumentNullException();

            Raw = raw; Index = index;
        }

        internal LabeledStringRecord(App.Binding.Diagnostic i) : base(i)
        {
            if (i.TypeCode() != ((App.Collections.RecordItem)this).TypeCode()) throw new ArgumentException();
            if (i.FormatVersion() == 1)
            {
                // The first four payload bytes are reversed before BitConverter reads them, so on
                // a little-endian machine they are read as a big-endian integer.
                byte[] temp = new byte[4]; Buffer.BlockCopy(i.Payload(), 0, temp, 0, 4); Array.Reverse(temp);
                SetValue(BitConverter.ToInt32(temp, 0));
                // After the integer comes a length byte at offset 4 followed by that many Raw
                // characters, then a length byte and the Index characters, then a length byte and
                // the filler characters. For example, a two-character Raw puts its characters at
                // offsets 5 and 6 and Index's length byte at 7. Each character is one byte cast to
                // char, and positions beyond the payload end are skipped.
                for (int j = 0; j < i.Payload()[4]; j++)
                { if ((5 + j) < i.Payload().Length) Raw += ((char)i.Payload()[5 + j]).ToString(); }
                if ((5 + i.Payload()[4]) < i.Payload().Length)
                    for (int j = 0; j < i.Payload()[5 + i.Payload()[4]]; j++)
                    { if (5 + i.Payload()[4] + 1 + j < i.Payload().Length) Index += ((char)i.Payload()[5 + i.Payload()[4] + 1 + j]).ToString(); }
                // The filler is read only when both the Index length byte and the filler length
                // byte lie inside the payload; it is built one character at a time through
                // SetFiller.
                if ((5 + i.Payload()[4]) < i.Payload().Length && (5 + i.Payload()[4] + 1 + i.Payload()[5 + i.Payload()[4]]) < i.Payload().Length)
                    for (int j = 0; j < i.Payload()[5 + i.Payload()[4] + 1 + i.Payload()[5 + i.Payload()[4]]]; j++)
                        if ((5 + i.Payload()[4] + 1 + i.Payload()[5 + i.Payload()[4]]) + 1 + j < i.Payload().Length)
                            SetFiller(GetFiller() + ((char)i.Payload()[5 + i.Payload()[4] + 1 + i.Payload()[5 + i.Payload()[4]] + 1 + j]).ToString());
            }
            else throw new NotSupportedException();
        }

        static LabeledStringRecord()
        {
            Logging.Logger.Register(typeof(LabeledStringRecord));
        }

        /// <summary>Format version of the serialized record.</summary>
        [System.Runtime.CompilerServices.SpecialName]
        public override byte FormatVersion() { return 1; }

        public override string ToString(string format, IFormatProvider formatProvider)
        {
            // An empty format and a null provider fall back to defaults, the provider to the
            // invariant culture. Any format not matched below builds a composite string from four
            // calls back into this method.
            if (String.IsNullOrEmpty(format)) { format = Utilities.AppHelpers.GetString(1466607192); }
            if (formatProvider == null) { formatProvider = System.Globalization.CultureInfo.InvariantCulture; }
            if (format == resolveString(3374966)) return base.ToString(format, formatProvider) + Utilities.AppHelpers.GetString(2123210760);
            if (format == resolveString(3393250)) return Utilities.AppHelpers.GetString(706328176);
            if (format == resolveString(1015127)) return base.ToString(format, formatProvider);
            if (format == resolveString(2724032)) return Raw + Utilities.AppHelpers.GetString(1588650445) + Index;
            if (format == resolveString(2724027)) return base.ToString(format, formatProvider);
            return string.Format(Utilities.AppHelpers.GetString(263789751),
                    ToString(Utilities.AppHelpers.GetString(1829295532), formatProvider), ToString(Utilities.AppHelpers.GetString(675847564), formatProvider),
                    ToString(Utilities.AppHelpers.GetString(402116172), formatProvider), ToString(Utilities.AppHelpers.GetString(1006987502), formatProvider));
        }

        public override bool Matches(int entry, string filter, string unknown, byte[] data, string soundType)
        {
            // Requires the base match, then Raw equal to filter by ordinal comparison. Matcher's
            // result against Index decides only when soundType is given.
            if (!base.Matches(entry, filter, unknown, data, soundType)) return false;
            if (String.IsNullOrEmpty(Raw) || Raw != filter) return false;
            if (!String.IsNullOrEmpty(soundType)) return Matcher.Match(soundType, Index);
            return true;
        }
    }
}
