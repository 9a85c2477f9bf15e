using System;
using App.Messaging;
using App.Pooling;
using bh;
using bo;

namespace Values
{
    /// <summary>
    /// Numeric value stored at a single address of the image.
    /// </summary>
    internal class NumericValue : BaseValue
    {
        /// <summary>Initializes a new instance of the <see cref="NumericValue"/> class.</summary>
        /// <param name="id">Identifier of the value.</param>
        public NumericValue(ushort id) : base(id)
        {
        }

        #region properties
        /// <summary>
        /// Scaled value of the raw value, wrapped into the range of the data type.
        /// </summary>
        public ValueResult Value
        {
            get
            {
                // Float and double values skip the integer wrapping below and are scaled as they
                // are read.
                if (this.DataType == typeof(float) || this.DataType == typeof(double))
                {
                    return this.Scale.Convert(AppHelpers.GetFloatValue(this));
                }

                long raw = this.RawValue;
                if (this.DataType == typeof(sbyte))
                {
                    if (raw > 127L)
                    {
                        // Raw values above 127 are read as two's complement, so 200 becomes -128 +
                        // 73 - 1 = -56, the same as 200 - 256.
                        raw = -128L + (raw - 127L) - 1L;
                    }
                }
                else if (this.DataType == typeof(short))
                {
                    if (raw > 32767L)
                    {
                        // 40000 becomes -32768 + 7233 - 1 = -25536, the same as 40000 - 65536.
                        raw = -32768L + (raw - 32767L) - 1L;
                    }
                }
                else if (this.DataType == typeof(int))
                {
                    if (raw > 2147483647L)
                    {
                        // 3000000000 becomes -1294967296, the same as subtracting 2^32.
                        raw = -2147483648L + (raw - 2147483647L) - 1L;
                    }
                }
                else if (this.DataType == typeof(uint) && raw < 0L)
                {
                    // A negative raw value is taken as unsigned, so -1 becomes 4294967295 and -2
                    // becomes 4294967294.
                    raw = 4294967295L + raw + 1L;
                }
                // Byte, ushort and any other integer type are scaled without change.
                return this.Scale.Convert(raw);
            }
        }

        /// <summary>
        /// Scaled extended value, wrapped into the range of the data type.
        /// </summary>
        public ValueResult ExtendedValue
        {
            get
            {
                // Uses the same wrapping rules as Value, applied to the extended raw value; keep
                // the two getters in step.
                if (this.DataType == typeof(float) || this.DataType == typeof(double))
                {
                    return this.Scale.Convert(AppHelpers.GetFloatExtendedValue(this));
                }

                long raw = this.RawExtendedValue;
                if (this.DataType == typeof(sbyte))
                {
                    if (raw > 127L)
                    {
                        // 200 becomes -56, as in Value.
                        raw = -128L + (raw - 127L) - 1L;
                    }
                }
                else if (this.DataType == typeof(short))
                {
                    if (raw > 32767L)
                    {
                        raw = -32768L + (raw - 32767L) - 1L;
                    }
                }
                else if (this.DataType == typeof(int))
                {
                    if (raw > 2147483647L)
                    {
                        // Adding 2^32 back to negative values is done only for uint; int values
                        // above int.MaxValue are folded down instead.
                        raw = -2147483648L + (raw - 2147483647L) - 1L;
                    }
                }
                else if (this.DataType == typeof(uint) && raw < 0L)
                {
                    raw = 4294967295L + raw + 1L;
                }
                return this.Scale.Convert(raw);
            }
        }
        #endregion properties

        #region methods
        /// <summary>
        /// Reads the value from the given source and scales it.
        /// </summary>
        /// <param name="source">Source to read from.</param>
        /// <returns>Scaled value.</returns>
        public virtual ValueResult Convert(ValueSource source)
        {
            // A null source throws before any read. The exception carries no parameter name.
            if (source == null)
            {
                throw new ArgumentNullException();
            }
            if (this.DataType == typeof(float))
            {
                return this.Scale.Convert((double)source.ReadFloat((long)this.Address));
            }
            if (this.DataType == typeof(double))
            {
                return this.Scale.Convert(source.ReadDouble((long)this.Address));
            }
            // Only sbyte, short and int are read sign-extended. Byte, ushort and uint are read as
            // unsigned.
            bool signed = this.DataType == typeof(sbyte) || this.DataType == typeof(short) || this.DataType == typeof(int);
            // The width comes from AppHelpers.GetSize, so the data type decides how many bytes are
            // read at Address.
            return this.Scale.Convert(source.ReadInteger((long)this.Address, AppHelpers.GetSize(this), signed));
        }

        /// <summary>
        /// Checks whether the value overlaps the given address range.
        /// </summary>
        /// <param name="source">Source of the value.</param>
        /// <param name="start">First address of the range.</param>
        /// <param name="end">Last address of the range.</param>
        /// <returns>True if the value lies in the range.</returns>
        public override bool IsInRange(ValueSource source, uint start, uint end)
        {
            // Both ends are inclusive. A range ending exactly at Address still overlaps.
            if (end < this.Address)
            {
                return false;
            }
            // This is the last byte the value occupies. With Address 0x100 and size 4 it is 0x103,
            // so a range starting at 0x103 overlaps and one starting at 0x104 does not.
            return start <= this.Address + AppHelpers.GetSize(this) - 1u;
        }
        #endregion methods
    }
}
