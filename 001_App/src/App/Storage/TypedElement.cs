/*
 * Describes a typed value, with its address, data type, scaling, limits, precision and unit, and
 * writes it to and reads it from a binary stream. Serialize and Deserialize handle the fields in
 * one fixed order. The width of the limits depends on the data type, so both sides must pick the
 * same branch.
 */
namespace App.Storage
{
	using System.IO;
	using App.Chat;
	using Authentication;
	using Checksums;
	using Compression;
	using Encoding;
	using Operands;
	using Persistence.Geometry;

	internal partial class TypedElement : ChildNode
	{
		public TypedElement() : base(Defaults.DataKind.Typed)
		{
			this.DataType = typeof(byte);
			this.Scaling = new Vector3Data(1d, 0d, 1d, (StorageMode)StorageModeValues.Default);
		}

		/// <summary>
		/// Lets subclasses set their own kind; the defaults match the public constructor.
		/// </summary>
		protected TypedElement(Defaults.DataKind kind) : base(kind)
		{
			this.DataType = typeof(byte);
			this.Scaling = new Vector3Data(1d, 0d, 1d, (StorageMode)StorageModeValues.Default);
		}

		override internal void Serialize(BinaryWriter writer)
		{
			base.Serialize(writer);
			writer.Write(this.Address);
			// The data type is stored as a code from AddressCodec, which Deserialize reads as a
			// single byte and maps back through TypeFromCode.
			writer.Write(AddressCodec.TypeToCode(this.DataType));
			writer.Write(this.Scaling.X);
			writer.Write(this.Scaling.Y);
			writer.Write(this.Scaling.Z);
			// The storage mode is kept as a hint byte and rebuilt through StorageFactory.FromHint
			// when read.
			writer.Write((byte)this.Scaling.Mode.ToHint());
			// Limits take one byte each for sbyte and byte, and two bytes each for short and
			// ushort.
			if (this.DataType == typeof(sbyte) || this.DataType == typeof(byte))
			{
				writer.Write((byte)this.Minimum);
				writer.Write((byte)this.Maximum);
			}
			else if (this.DataType == typeof(short) || this.DataType == typeof(ushort))
			{
				writer.Write((short)this.Minimum);
				writer.Write((short)this.Maximum);
			}
			else
			{
				writer.Write(this.Minimum);
				writer.Write(this.Maximum);
			}

			writer.Write(this.Precision);
			writer.Write(this.Unit);
		}

		override internal void Deserialize(BinaryReader reader, byte version)
		{
			base.Deserialize(reader, version);
			this.Address = reader.ReadUInt32();
			this.DataType = AddressCodec.TypeFromCode(reader.ReadByte());
			this.Scaling = new Vector3Data(reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble(), StorageFactory.FromHint((StorageHint)reader.ReadByte()));
			if (this.DataType == typeof(sbyte) || this.DataType == typeof(byte))
			{
				// Limits of an sbyte element are read back with sign extension, so a written
				// limit of -1 comes back as -1.
				this.Minimum = this.DataType == typeof(sbyte) ? (int)reader.ReadSByte() : reader.ReadByte();
				this.Maximum = this.DataType == typeof(sbyte) ? (int)reader.ReadSByte() : reader.ReadByte();
			}
			else if (this.DataType == typeof(short) || this.DataType == typeof(ushort))
			{
				// A ushort limit is read back unsigned and a short limit signed, so the same two
				// bytes 0xFF 0xFF give 65535 for ushort and -1 for short.
				this.Minimum = this.DataType == typeof(ushort) ? (int)reader.ReadUInt16() : reader.ReadInt16();
				this.Maximum = this.DataType == typeof(ushort) ? (int)reader.ReadUInt16() : reader.ReadInt16();
			}
			else
			{
				// Every other data type, float included, takes this branch, read with ReadInt32.
				this.Minimum = reader.ReadInt32();
				this.Maximum = reader.ReadInt32();
			}

			// Precision and Unit close the record, and Deserialize expects each as one byte.
			this.Precision = reader.ReadByte();
			this.Unit = reader.ReadByte();
		}
	}
}
