/*
 * Reads one cell of a row-major table in memory for an element node, and stores its two axes in a
 * binary stream. Evaluate swaps the coordinates if the node is transposed and asks the virtual
 * ComputeOffset for the address. It then reads a float or an integer there and may combine the
 * value with Operand. Serialize writes the column axis and then the row axis, each preceded by its
 * kind byte, and Deserialize reads them back in that order.
 */
namespace App.Nodes
{
	using System;
	using System.IO;
	using App.Chat;
	using App.Messages;
	using Slots;
	using Tags;
	using ae;

	internal partial class ElementNode : ElementBase
	{
		/// <summary>
		/// Lets subclasses such as SpecialElement supply their own kind while sharing this
		/// addressing and evaluation.
		/// </summary>
		protected ElementNode(ushort id, App.Chat.DataKind kind) : base(id, kind)
		{
		}

		public ElementNode(ushort id) : base(id, App.Chat.DataKind.Element)
		{
		}

		/// <summary>
		/// Row and column are 1-based, so a row or column of 0 steps back before the start.
		/// Example: base 100, offset 4, three columns, element size 2, padding 1, row 2, column 3.
		/// The start is 104, the row start is 104 plus 1 times 6, or 110. The column adds 2 times 2
		/// for 114, and padding adds (1 times 3 plus 2) times 1 for 119.
		/// </summary>
		protected virtual uint ComputeOffset(EvalContext context, int row, int column)
		{
			uint baseAddress = this.BaseAddress;
			ulong start = baseAddress + this.AddressOffset;
			int rowIndex = row - 1;
			ushort columnCount = this.ColumnAxis.Count;
			byte elementSize = AddressCodec.ElementSize(this);
			long rowStart = (long)start + rowIndex * (columnCount * elementSize);
			int columnIndex = column - 1;
			// Padding is multiplied by the linear element index, so row 1, column 1 adds none. The final
			// cast to uint drops any bits above 32.
			return (uint)(rowStart + columnIndex * AddressCodec.ElementSize(this) + (rowIndex * columnCount + columnIndex) * this.Padding);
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
				int previousColumn = column;
				row = previousColumn;
				column = previousRow;
			}

			// There is no buffer step here, unlike the indexed nodes: the offset is read straight
			// from the caller's context.
			uint address = this.ComputeOffset(context, row, column);
			Interval result;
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
			base.Serialize(writer);
			// Column axis first, then row axis; Deserialize depends on this order.
			writer.Write((byte)this.ColumnAxis.Kind);
			this.ColumnAxis.Serialize(writer);
			writer.Write((byte)this.RowAxis.Kind);
			this.RowAxis.Serialize(writer);
		}

		override internal void Deserialize(BinaryReader reader, byte version)
		{
			base.Deserialize(reader, version);
			Defaults.DataKind columnKind = (Defaults.DataKind)reader.ReadByte();
			this.ColumnAxis = NodeFactory.Create(columnKind);
			this.ColumnAxis.Deserialize(reader, version);
			Defaults.DataKind rowKind = (Defaults.DataKind)reader.ReadByte();
			this.RowAxis = NodeFactory.Create(rowKind);
			this.RowAxis.Deserialize(reader, version);
		}
	}
}
