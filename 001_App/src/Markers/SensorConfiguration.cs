/*
 * Reads integer or float values for two operand kinds, one addressed by two indices and one by a
 * single index, then applies an optional arithmetic modifier. Each kind stores a boolean flag and
 * its child nodes. It writes the flag byte first, then each node's kind byte and contents, and
 * reads them back in the same order.
 */
using System;
using System.IO;
using ae;
using App.Chat;
using App.Messages;
using Slots;
using Tags;

namespace Markers
{
	internal sealed partial class FlaggedOperand : ElementBase
	{
		public FlaggedOperand(ushort id) : base(id, DataKind.Flagged) { }
		public override Interval ReadValue(EvalContext i, int a, int b)
		{
			if (i == null) { throw new System.ArgumentNullException(); }
			// Swapping exchanges a and b before AddressCodec computes the address.
			if (m_SwapIndices) { int t = a; a = b; b = t; }
			uint o = AddressCodec.GetAddress(this, i, a, b);
			Interval u;
			if (m_DataType == typeof(float))
			{
				u = ValueFactory.Create((double)i.ReturnSingle((long)o));
			}
			else
			{
				// Only sbyte, short and int are read as signed; every other non-float type, such
				// as byte or ushort, is read unsigned, using the element size from AddressCodec.
				bool by = m_DataType == typeof(sbyte) || m_DataType == typeof(short) || m_DataType == typeof(int);
				u = ValueFactory.Create(i.ReturnInteger((long)o, AddressCodec.GetElementSize(this), by));
			}
			// The modifier is evaluated against the same context: a read of 10 with Subtract and a
			// modifier of 3 gives 7, keeping the read value's Type.
			if (m_ModifyData != null)
			{
				Interval r = m_ModifyData.Evaluate(i);
				if (m_ModifyOperation == ArithmeticOp.Add) { u = new Interval(u.Val() + r.Val(), u.Type()); }
				if (m_ModifyOperation == ArithmeticOp.Subtract) { u = new Interval(u.Val() - r.Val(), u.Type()); }
				if (m_ModifyOperation == ArithmeticOp.Multiply) { u = new Interval(u.Val() * r.Val(), u.Type()); }
				if (m_ModifyOperation == ArithmeticOp.Divide) { u = new Interval(u.Val() / r.Val(), u.Type()); }
			}
			return u;
		}
		internal override void Serialize(BinaryWriter i)
		{
			base.Serialize(i);
			byte c = m_Flag ? (byte)1 : (byte)0;
			i.Write(c);
			i.Write((byte)m_FirstNode.Kind);
			m_FirstNode.Serialize(i);
			i.Write((byte)m_SecondNode.Kind);
			m_SecondNode.Serialize(i);
		}
		internal override void Deserialize(BinaryReader i, byte t)
		{
			base.Deserialize(i, t);
			byte c = i.ReadByte();
			// Only a byte of exactly 1 reads back as true; 0 or any other value gives false.
			m_Flag = c == 1;
			Defaults.DataKind r = (Defaults.DataKind)i.ReadByte();
			m_FirstNode = NodeFactory.Create(r);
			m_FirstNode.Deserialize(i, t);
			r = (Defaults.DataKind)i.ReadByte();
			m_SecondNode = NodeFactory.Create(r);
			m_SecondNode.Deserialize(i, t);
			return;
		}
	}
}

namespace Toggles
{
	internal sealed partial class ToggleOperand : ElementBase
	{
		public ToggleOperand(ushort id) : base(id, DataKind.Toggle) { }
		public override Interval ReadValue(EvalContext i, int a, int b)
		{
			if (i == null) { throw new System.ArgumentNullException(); }
			// With swapping on, b takes a's value, so the first index alone decides the address.
			if (m_SwapIndices) { b = a; }
			uint o = AddressCodec.GetAddress(this, i, b);
			Interval u;
			if (m_DataType == typeof(float))
			{
				u = ValueFactory.Create((double)i.ReturnSingle((long)o));
			}
			else
			{
				bool by = m_DataType == typeof(sbyte) || m_DataType == typeof(short) || m_DataType == typeof(int);
				u = ValueFactory.Create(i.ReturnInteger((long)o, AddressCodec.GetElementSize(this), by));
			}
			if (m_ModifyData != null)
			{
				Interval r = m_ModifyData.Evaluate(i);
				if (m_ModifyOperation == ArithmeticOp.Add) { u = new Interval(u.Val() + r.Val(), u.Type()); }
				if (m_ModifyOperation == ArithmeticOp.Subtract) { u = new Interval(u.Val() - r.Val(), u.Type()); }
				if (m_ModifyOperation == ArithmeticOp.Multiply) { u = new Interval(u.Val() * r.Val(), u.Type()); }
				if (m_ModifyOperation == ArithmeticOp.Divide) { u = new Interval(u.Val() / r.Val(), u.Type()); }
			}
			return u;
		}
		/// <summary>
		/// Same layout as FlaggedOperand's, but with one child node after the flag byte and no
		/// trailing ushort.
		/// </summary>
		internal override void Serialize(BinaryWriter i)
		{
			base.Serialize(i);
			byte c = m_Flag ? (byte)1 : (byte)0;
			i.Write(c);
			i.Write((byte)m_Node.Kind);
			m_Node.Serialize(i);
		}
		internal override void Deserialize(BinaryReader i, byte t)
		{
			base.Deserialize(i, t);
			byte c = i.ReadByte();
			m_Flag = c == 1;
			Defaults.DataKind r = (Defaults.DataKind)i.ReadByte();
			m_Node = NodeFactory.Create(r);
			m_Node.Deserialize(i, t);
			return;
		}
	}
}
