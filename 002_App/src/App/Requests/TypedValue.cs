using System;
using System.IO;
using App.Binding;
using App.Messaging;
using App.Pooling;
using App.Queues;
using App.Timers;
using Nodes;
using Transforms;
using bo;
using v;
using y;

namespace App.Requests
{
    /// <summary>
    /// Value of a given element type with scaling and raw limits.
    /// </summary>
    internal class TypedValue : TypeBase
    {
        internal uint Address;
        internal Type ElementType;
        internal Interval Scale;
        internal long RawMinimum;
        internal long RawMaximum;
        internal byte FirstOffset;
        internal byte Spacing;

        /// <summary>Initializes a new instance of the <see cref="TypedValue"/> class.</summary>
        public TypedValue() : base(Kind.Typed)
        {
            // By default there is one byte element with a linear scale of factor 1, offset 0 and
            // divisor 1, so raw values pass through unscaled.
            this.ElementType = typeof(byte);
            this.Scale = new Interval(1d, 0d, 1d, Defaults.LinearShape);
        }

        /// <summary>Initializes a new instance of the <see cref="TypedValue"/> class of the given kind.</summary>
        /// <param name="kind">Kind of the value.</param>
        protected TypedValue(Kind kind) : base(kind)
        {
            // Derived kinds start from the same default element type and scale as the public
            // constructor.
            this.ElementType = typeof(byte);
            this.Scale = new Interval(1d, 0d, 1d, Defaults.LinearShape);
        }

        #region properties
        /// <summary>
        /// Scaled minimum, wrapped into the range of the element type.
        /// </summary>
        public ValueResult Minimum
        {
            get
            {
                // Only float takes the floating path here. Every other type goes through the
                // integer wrapping.
                if (this.ElementType == typeof(float))
                {
                    return this.Scale.Convert((double)AppHelpers.GetFloatMinimum(this));
                }

                long raw = this.RawMinimum;
                if (this.ElementType == typeof(sbyte))
                {
                    if (raw > 127L)
                    {
                        // Limits stored as a single byte come back as 0..255 on reading, so an
                        // sbyte limit of -1 returns as 255 and is folded back to -1 here.
                        raw = -128L + (raw - 127L) - 1L;
                    }
                }
                else if (this.ElementType == typeof(short))
                {
                    if (raw > 32767L)
                    {
                        raw = -32768L + (raw - 32767L) - 1L;
                    }
                }
                else if (this.ElementType == typeof(uint))
                {
                    if (raw < 0L)
                    {
                        // A uint limit of -1 becomes 4294967295.
                        raw = 4294967295L + raw + 1L;
                    }
                }
                // Types with no branch, such as byte, ushort and int, are scaled without change.
                return this.Scale.Convert(raw);
            }
        }

        /// <summary>
        /// Scaled maximum, wrapped into the range of the element type.
        /// </summary>
        public ValueResult Maximum
        {
            get
            {
                if (this.ElementType == typeof(float))
                {
                    return this.Scale.Convert((double)AppHelpers.GetFloatMaximum(this));
                }

                long raw = this.RawMaximum;
                if (this.ElementType == typeof(sbyte))
                {
                    if (raw > 127L)
                    {
                        // Same folding as Minimum. 200 becomes -56.
                        raw = -128L + (raw - 127L) - 1L;
                    }
                }
                else if (this.ElementType == typeof(short))
                {
                    if (raw > 32767L)
                    {
                        raw = -32768L + (raw - 32767L) - 1L;
                    }
                }
                else if (this.ElementType == typeof(uint))
                {
                    if (raw < 0L)
                    {
                        // A negative limit is read as unsigned, so -2 becomes 4294967294.
                        raw = 4294967295L + raw + 1L;
                    }
                }
                return this.Scale.Convert(raw);
            }
        }
        #endregion properties

        #region methods
        /// <summary>
        /// Fills every entry from the given source.
        /// </summary>
        /// <param name="source">Source to read from.</param>
        /// <param name="entries">Entries to fill.</param>
        /// <param name="force">Passed on to each entry.</param>
        public override void FillEntries(ValueSource source, Entry[] entries, bool force = false)
        {
            for (int index = 0; index < entries.Length; index++)
            {
                // Each entry is filled by its own index, so entries[i] gets element i.
                this.FillEntry(source, index, entries[index], force);
            }
        }

        /// <summary>
        /// Checks whether the elements overlap the given address range.
        /// </summary>
        /// <param name="source">Source of the value.</param>
        /// <param name="start">First address of the range.</param>
        /// <param name="end">Last address of the range.</param>
        /// <returns>True if the elements lie in the range.</returns>
        public override bool IsInRange(ValueSource source, uint start, uint end)
        {
            // The first element sits at Address + FirstOffset. A range ending before it cannot
            // overlap.
            if (this.Address + this.FirstOffset > end)
            {
                return false;
            }
            // The upper bound is the last byte of the final element, so both range ends are
            // inclusive.
            return start <= AppHelpers.GetElementAddress(this, this.Count - 1) + AppHelpers.GetElementSize(this) - 1u;
        }

        /// <summary>
        /// Writes the definition to the given writer.
        /// </summary>
        /// <param name="writer">Writer to write to.</param>
        internal override void Serialize(BinaryWriter writer)
        {
            base.Serialize(writer);
            writer.Write(this.Address);
            // The field order here must match Deserialize exactly. Any change to the order breaks
            // reading stored data.
            writer.Write(AppHelpers.GetTypeCode(this.ElementType));
            writer.Write(this.Scale.Factor);
            writer.Write(this.Scale.Offset);
            writer.Write(this.Scale.Divisor);
            // The scale's shape is stored as one byte and rebuilt through
            // NumberFactory.CreateShape when read.
            writer.Write((byte)this.Scale.Shape.ToSpec());
            if (this.ElementType == typeof(sbyte) || this.ElementType == typeof(byte))
            {
                // One-byte types keep only the low 8 bits of each limit. Deserialize reads them
                // back unsigned.
                writer.Write((byte)this.RawMinimum);
                writer.Write((byte)this.RawMaximum);
            }
            else if (this.ElementType == typeof(short) || this.ElementType == typeof(ushort))
            {
                // Two-byte types keep the low 16 bits. Deserialize reads short limits back as
                // signed Int16 and ushort limits as unsigned UInt16.
                writer.Write((short)this.RawMinimum);
                writer.Write((short)this.RawMaximum);
            }
            else
            {
                // Every other type writes the full 64-bit limit.
                writer.Write(this.RawMinimum);
                writer.Write(this.RawMaximum);
            }
            writer.Write(this.FirstOffset);
            writer.Write(this.Spacing);
        }

        /// <summary>
        /// Reads the definition from the given reader.
        /// </summary>
        /// <param name="reader">Reader to read from.</param>
        /// <param name="version">Version of the stored data.</param>
        internal override void Deserialize(BinaryReader reader, byte version)
        {
            base.Deserialize(reader, version);
            this.Address = reader.ReadUInt32();
            // The type code must be read before the limits, because the type decides how wide the
            // limits are.
            this.ElementType = AppHelpers.GetTypeFromCode(reader.ReadByte());
            this.Scale = new Interval(reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble(), NumberFactory.CreateShape((ValueSpec)reader.ReadByte()));
            if (this.ElementType == typeof(sbyte) || this.ElementType == typeof(byte))
            {
                // ReadByte is unsigned, so sbyte limits arrive as 0..255 and are wrapped by
                // Minimum and Maximum.
                this.RawMinimum = reader.ReadByte();
                this.RawMaximum = reader.ReadByte();
            }
            else if (this.ElementType == typeof(short) || this.ElementType == typeof(ushort))
            {
                // For short, ReadInt16 sign-extends, so a stored 0xFFFF arrives as -1. Ushort
                // limits are read unsigned.
                this.RawMinimum = this.ElementType == typeof(ushort) ? reader.ReadUInt16() : reader.ReadInt16();
                this.RawMaximum = this.ElementType == typeof(ushort) ? reader.ReadUInt16() : reader.ReadInt16();
            }
            else
            {
                this.RawMinimum = reader.ReadInt64();
                this.RawMaximum = reader.ReadInt64();
            }
            // The offset and spacing come last, in the same order Serialize wrote them.
            this.FirstOffset = reader.ReadByte();
            this.Spacing = reader.ReadByte();
        }
        #endregion methods
    }
}
