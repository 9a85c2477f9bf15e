/*
 * Reads one element of an indexed table from memory, for a node with one axis and a node with two,
 * and writes these nodes to and reads them from a binary stream. Evaluate gets an address from
 * AddressCodec. When the resolved flags ask for a buffer, it wraps the context in a BoundMemory
 * over the CacheSlot that GetBuffer builds from IndexCell and keeps. The element is read as a
 * float or as an integer of the node's element size, then optionally combined with Operand.
 * Serialize and Deserialize handle the base data first, then each axis's kind byte and body, in
 * the same order.
 */
namespace App.Expressions
{
	using System;
	using System.IO;
	using App.Chat;
	using App.Messages;
	using App.Storage;
	using Buffers;
	using Naming;
	using Persistence.Geometry;
	using Protocol;
	using Slots;
	using Tags;
	using ae;

	internal sealed partial class PrimaryIndexedNode : ElementBase
	{
		public PrimaryIndexedNode(ushort id) : base(id, App.Chat.DataKind.PrimaryIndexed)
		{
			this.CachedOffset = uint.MaxValue;
		}

		/// <summary>
		/// Reuses the cached slot until IndexCell's hash code differs from the one saved when the
		/// slot was made, and only then evaluates the index again; the slot number is that index
		/// cast to ushort.
		/// </summary>
		internal CacheSlot GetBuffer(EvalContext context)
		{
			if (this.Slot == null || this.SlotHash != this.IndexCell.GetHashCode())
			{
				Interval index = this.IndexCell.Evaluate(context);
				this.Slot = new CacheSlot((ushort)index.GetValue());
				// Saving the hash after building the slot is what lets later calls skip the
				// evaluation.
				this.SlotHash = this.IndexCell.GetHashCode();
			}

			return this.Slot;
		}

		override public Interval Evaluate(EvalContext context, int row, int column)
		{
			if (context == null)
			{
				throw new ArgumentNullException();
			}

			if (this.Transposed)
			{
				int previousRow = row;
				column = previousRow;
			}

			// Resolution comes first because both the address and the buffer check depend on the
			// resolved point.
			ResolvedPoint point = AddressCodec.Resolve(this, context);
			uint address = AddressCodec.ComputeAddress(this, column, point);
			Interval result;
			if (FlagChecker.IsEnabled(point.UsesBuffer))
			{
				CacheSlot slot = this.GetBuffer(context);
				// From here on, the reads and the Operand evaluation below go through the
				// slot-bound context instead of the caller's.
				context = new BoundMemory(context, slot);
			}

			// Float elements are widened to double; every other stored type takes the integer
			// path.
			if (this.StoredType == typeof(float))
			{
				result = ValueFactory.Create((double)context.ReadFloat((long)address));
			}
			else
			{
				// Only sbyte, short and int are read with sign extension; byte, ushort and any
				// other type are read unsigned, with the width taken from ElementSize.
				bool signed = this.StoredType == typeof(sbyte) || this.StoredType == typeof(short) || this.StoredType == typeof(int);
				result = ValueFactory.Create(context.ReadInteger((long)address, AddressCodec.ElementSize(this), signed));
			}

			// At most one of the four branches applies, since Operation holds a single value; any
			// other operation leaves the element as read.
			if (this.Operand != null)
			{
				Interval operand = this.Operand.Evaluate(context);
				if (this.Operation == ArithmeticOp.Add)
				{
					result = new Interval(result.GetValue() + operand.GetValue(), result.GetValue());
				}

				if (this.Operation == ArithmeticOp.Subtract)
				{
					result = new Interval(result.GetValue() - operand.GetValue(), result.GetValue());
				}

				if (this.Operation == ArithmeticOp.Multiply)
				{
					result = new Interval(result.GetValue() * operand.GetValue(), result.GetValue());
				}

				if (this.Operation == ArithmeticOp.Divide)
				{
					result = new Interval(result.GetValue() / operand.GetValue(), result.GetValue());
				}
			}

			return result;
		}

		override internal void Serialize(BinaryWriter writer)
		{
			// Missing types are set to float on the node itself before writing, so serializing
			// also changes the object in memory.
			if (this.StoredType == null)
			{
				this.StoredType = typeof(float);
			}

			if (this.Axis.Kind == Defaults.DataKind.Typed && ((TypedElement)this.Axis).DataType == null)
			{
				((TypedElement)this.Axis).DataType = typeof(float);
			}

			// The kind byte comes before the axis body so that Deserialize can build the right
			// node type through NodeFactory before reading it.
			base.Serialize(writer);
			writer.Write((byte)this.Axis.Kind);
			this.Axis.Serialize(writer);
		}

		override internal void Deserialize(BinaryReader reader, byte version)
		{
			base.Deserialize(reader, version);
			Defaults.DataKind kind = (Defaults.DataKind)reader.ReadByte();
			this.Axis = NodeFactory.Create(kind);
			this.Axis.Deserialize(reader, version);
		}
	}

	internal sealed partial class SecondaryIndexedNode : ElementBase
	{
		public SecondaryIndexedNode(ushort id) : base(id, App.Chat.DataKind.SecondaryIndexed)
		{
			this.CachedOffset = uint.MaxValue;
		}

		/// <summary>
		/// Same slot cache as the primary node: it is rebuilt only when IndexCell's hash code
		/// changes.
		/// </summary>
		internal CacheSlot GetBuffer(EvalContext context)
		{
			if (this.Slot == null || this.SlotHash != this.IndexCell.GetHashCode())
			{
				Interval index = this.IndexCell.Evaluate(context);
				this.Slot = new CacheSlot((ushort)index.GetValue());
				this.SlotHash = this.IndexCell.GetHashCode();
			}

			return this.Slot;
		}

		override public Interval Evaluate(EvalContext context, int row, int column)
		{
			if (context == null)
			{
				throw new ArgumentNullException();
			}

			// Row and column trade places before the address is computed.
			if (this.Transposed)
			{
				int previousRow = row;
				int previousColumn = column;
				row = previousColumn;
				column = previousRow;
			}

			ResolutionInfo info = AddressCodec.Resolve(this, context);
			// Unlike the primary node, both row and column go into the address.
			uint address = AddressCodec.ComputeAddress(this, row, column, info);
			Interval result;
			if (FlagChecker.IsEnabled(info.UsesBuffer))
			{
				CacheSlot slot = this.GetBuffer(context);
				context = new BoundMemory(context, slot);
			}

			if (this.StoredType == typeof(float))
			{
				result = ValueFactory.Create((double)context.ReadFloat((long)address));
			}
			else
			{
				bool signed = this.StoredType == typeof(sbyte) || this.StoredType == typeof(short) || this.StoredType == typeof(int);
				result = ValueFactory.Create(context.ReadInteger((long)address, AddressCodec.ElementSize(this), signed));
			}

			if (this.Operand != null)
			{
				Interval operand = this.Operand.Evaluate(context);
				if (this.Operation == ArithmeticOp.Add)
				{
					result = new Interval(result.GetValue() + operand.GetValue(), result.GetValue());
				}

				if (this.Operation == ArithmeticOp.Subtract)
				{
					result = new Interval(result.GetValue() - operand.GetValue(), result.GetValue());
				}

				if (this.Operation == ArithmeticOp.Multiply)
				{
					result = new Interval(result.GetValue() * operand.GetValue(), result.GetValue());
				}

				if (this.Operation == ArithmeticOp.Divide)
				{
					result = new Interval(result.GetValue() / operand.GetValue(), result.GetValue());
				}
			}

			return result;
		}

		override internal void Serialize(BinaryWriter writer)
		{
			if (this.StoredType == null)
			{
				this.StoredType = typeof(float);
			}

			if (this.FirstAxis.Kind == Defaults.DataKind.Typed && ((TypedElement)this.FirstAxis).DataType == null)
			{
				((TypedElement)this.FirstAxis).DataType = typeof(float);
			}

			if (this.SecondAxis.Kind == Defaults.DataKind.Typed && ((TypedElement)this.SecondAxis).DataType == null)
			{
				((TypedElement)this.SecondAxis).DataType = typeof(float);
			}

			// The first axis is written before the second, and Deserialize reads them back in that
			// order, so the two methods must change together.
			base.Serialize(writer);
			writer.Write((byte)this.FirstAxis.Kind);
			this.FirstAxis.Serialize(writer);
			writer.Write((byte)this.SecondAxis.Kind);
			this.SecondAxis.Serialize(writer);
		}

		override internal void Deserialize(BinaryReader reader, byte version)
		{
			base.Deserialize(reader, version);
			Defaults.DataKind firstKind = (Defaults.DataKind)reader.ReadByte();
			this.FirstAxis = NodeFactory.Create(firstKind);
			this.FirstAxis.Deserialize(reader, version);
			Defaults.DataKind secondKind = (Defaults.DataKind)reader.ReadByte();
			this.SecondAxis = NodeFactory.Create(secondKind);
			this.SecondAxis.Deserialize(reader, version);
		}
	}
}
