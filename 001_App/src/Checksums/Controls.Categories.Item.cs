// ReSharper disable InconsistentNaming
using System;
using System.Globalization;

namespace Checksums
{
    /// <summary>
    /// Reads one record from a RawRecord payload. The payload holds a 4-byte id, then three
    /// length-prefixed strings for Name, Unit and description, with each byte taken as one
    /// character.
    /// </summary>
    internal sealed class PackedRecord : Compression.RecordBase
    {
        /// <summary>
        /// Registering in the static constructor adds the type to Encoding.TypeRegistry once,
        /// before its first instance or static member is used.
        /// </summary>
        static PackedRecord()
        {
            Encoding.TypeRegistry.Register(typeof(PackedRecord));
        }

        /// <inheritdoc/>
        internal PackedRecord(App.Expressions.RawRecord raw) : base(raw)
        {
            // Raw data of another kind, or any format version other than 1, is refused before any
            // byte is read.
            if (raw.GetKind() != GetKind())
            {
                throw new ArgumentException();
            }

            if (raw.FormatVersion() != 1)
            {
                throw new NotSupportedException();
            }

            // The payload must hold at least five bytes, four for the id and one for the Name
            // length; otherwise the copy or the read at index 4 throws.
            var idBytes = new byte[4];
            System.Buffer.BlockCopy(raw.GetData(), 0, idBytes, 0, 4);
            // Reversing the bytes before BitConverter.ToInt32 reads the id big-endian on a
            // little-endian machine, so bytes 00 00 01 02 give the id 258.
            Array.Reverse(idBytes);

            SetId(System.BitConverter.ToInt32(idBytes, 0));

            // Byte 4 is the Name length and Name starts at byte 5. Bytes past the end of the data
            // are skipped, so a short payload gives a short Name instead of an exception.
            for (var row = 0; row < raw.GetData()[4]; row++)
            {
                if (5 + row < raw.GetData().Length)
                {
                    Name += ((char)raw.GetData()[5 + row]);
                }
            }

            // The Unit length sits right after Name. With a Name length of 3 it is byte 8, and
            // Unit is read from byte 9.
            if (5 + raw.GetData()[4] < raw.GetData().Length)
            {
                for (var row = 0; row < raw.GetData()[5 + raw.GetData()[4]]; row++)
                {
                    if (5 + raw.GetData()[4] + 1 + row < raw.GetData().Length)
                    {
                        Unit += ((char)raw.GetData()[5 + raw.GetData()[4] + 1 + row]);
                    }
                }
            }

            // The description length follows Unit. With a Name length of 3 and a Unit length of 2
            // it is byte 11 and the text starts at byte 12; both positions are checked against the
            // data length first.
            if (5 + raw.GetData()[4] < raw.GetData().Length && 5 + raw.GetData()[4] + 1 + raw.GetData()[5 + raw.GetData()[4]] < raw.GetData().Length)
            {
                for (var row = 0; row < raw.GetData()[5 + raw.GetData()[4] + 1 + raw.GetData()[5 + raw.GetData()[4]]]; row++)
                {
                    if (5 + raw.GetData()[4] + 1 + raw.GetData()[5 + raw.GetData()[4]] + 1 + row < raw.GetData().Length)
                    {
                        SetDescription(GetDescription() + ((char)raw.GetData()[5 + raw.GetData()[4] + 1 + raw.GetData()[5 + raw.GetData()[4]] + 1 + row]));
                    }
                }
            }
        }

        /// <inheritdoc/>
        [System.Runtime.CompilerServices.SpecialName]
        public override byte FormatVersion()
        {
            // This matches the only version the constructor accepts.
            return 1;
        }

        /// <inheritdoc/>
        public override string ToString(string format, IFormatProvider formatProvider)
        {
            if (string.IsNullOrEmpty(format))
            {
                format = App.Chat.AddressCodec.Decode(1466607192);
            }

            if (formatProvider == null)
            {
                formatProvider = CultureInfo.CurrentCulture;
            }

            // Formats are compared with string.Equals, so matching is exact and case-sensitive. A
            // format that matches no branch falls through to the composite at the end.
            if (string.Equals(format, Strings.Invoke(3439707)))
            {
                return string.Concat(base.ToString(format, formatProvider), App.Chat.AddressCodec.Decode(2123210760));
            }

            if (string.Equals(format, Strings.Invoke(3439712)))
            {
                return App.Chat.AddressCodec.Decode(706328176);
            }

            if (string.Equals(format, Strings.Invoke(1405097)))
            {
                return base.ToString(format, formatProvider);
            }

            if (string.Equals(format, Strings.Invoke(19761)))
            {
                return string.Concat(Name, App.Chat.AddressCodec.Decode(1588650445), Unit);
            }

            if (string.Equals(format, Strings.Invoke(19756)))
            {
                return base.ToString(format, formatProvider);
            }

            // The fallback joins four recursive ToString calls with other format codes. Each call
            // returns only if its decoded code matches one of the branches above; otherwise it
            // falls through to here again.
            return string.Format(App.Chat.AddressCodec.Decode(263789751), ToString(App.Chat.AddressCodec.Decode(1829295532), formatProvider), ToString(App.Chat.AddressCodec.Decode(675847564), formatProvider), ToString(App.Chat.AddressCodec.Decode(402116172), formatProvider), ToString(App.Chat.AddressCodec.Decode(1006987502), formatProvider));
        }

        /// <inheritdoc/>
        public override bool IsValidEntry(int id, string name, string group, byte[] payload, string filter)
        {
            var matches = base.Matches(id, name, group, payload, filter);

            if (!matches)
            {
                return false;
            }

            // After base.Matches passes, Name must be non-empty and exactly equal to name. With a
            // non-empty filter, Unit must also satisfy that filter through RegexMatcher.Instance.
            if (!string.IsNullOrEmpty(Name) && string.Equals(Name, name))
            {
                if (!string.IsNullOrEmpty(filter))
                {
                    return RegexMatcher.Instance.Invoke(filter, Unit);
                }

                return true;
            }

            return false;
        }
    }
}
