using System.IO;
using App.Binding;
using App.Messaging;
using App.Queues;
using App.Requests;
using Nodes;
using Transforms;
using bo;
using v;

namespace Arrays
{
    /// <summary>
    /// Array of typed values.
    /// </summary>
    internal sealed class TypedArrayValue : TypedValue
    {
        /// <summary>Initializes a new instance of the <see cref="TypedArrayValue"/> class.</summary>
        public TypedArrayValue() : base(Kind.TypedArray)
        {
        }

        #region methods
        /// <summary>
        /// Fills every entry from the given source.
        /// </summary>
        /// <param name="source">Source to read from.</param>
        /// <param name="entries">Entries to fill.</param>
        /// <param name="force">Passed on to each entry.</param>
        public override void FillEntries(ValueSource source, Entry[] entries, bool force = false)
        {
            // Entries are filled in index order. Each entry receives its own index and the force
            // flag.
            for (int index = 0; index < entries.Length; index++)
            {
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
            // The first element is at Address + FirstOffset. Anything ending earlier lies outside.
            if (this.Address + this.FirstOffset > end)
            {
                return false;
            }
            // Compares against the last byte of element Count - 1, so both ends of the range are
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
            // The field order must mirror Deserialize below, starting after the fields the base
            // class writes.
            writer.Write(this.Address);
            writer.Write(AppHelpers.GetTypeCode(this.ElementType));
            writer.Write(this.Scale.Factor);
            writer.Write(this.Scale.Offset);
            writer.Write(this.Scale.Divisor);
            writer.Write((byte)this.Scale.Shape.ToSpec());
            if (this.ElementType == typeof(sbyte) || this.ElementType == typeof(byte))
            {
                // One-byte types keep only the low 8 bits of each limit.
                writer.Write((byte)this.RawMinimum);
                writer.Write((byte)this.RawMaximum);
            }
            else if (this.ElementType == typeof(short) || this.ElementType == typeof(ushort))
            {
                // Two-byte types keep the low 16 bits and are read back sign-extended.
                writer.Write((short)this.RawMinimum);
                writer.Write((short)this.RawMaximum);
            }
            else
            {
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
            // The element type must be known before the limits, since it sets their stored width.
            this.ElementType = AppHelpers.GetTypeFromCode(reader.ReadByte());
            this.Scale = new Interval(reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble(), NumberFactory.CreateShape((ValueSpec)reader.ReadByte()));
            if (this.ElementType == typeof(sbyte) || this.ElementType == typeof(byte))
            {
                // Read unsigned, so sbyte limits arrive as 0..255.
                this.RawMinimum = reader.ReadByte();
                this.RawMaximum = reader.ReadByte();
            }
            else if (this.ElementType == typeof(short) || this.ElementType == typeof(ushort))
            {
                this.RawMinimum = this.ElementType == typeof(ushort) ? reader.ReadUInt16() : reader.ReadInt16();
                this.RawMaximum = this.ElementType == typeof(ushort) ? reader.ReadUInt16() : reader.ReadInt16();
            }
            else
            {
                this.RawMinimum = reader.ReadInt64();
                this.RawMaximum = reader.ReadInt64();
            }
            // Offset and spacing follow the limits, matching the write order.
            this.FirstOffset = reader.ReadByte();
            this.Spacing = reader.ReadByte();
        }
        #endregion methods
    }
}
