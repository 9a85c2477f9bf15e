/*
 * Constructors and reader logic for several operand kinds. Two of them set all their type fields
 * to byte. A third holds a single child node and reads floats at an address built from one index.
 * Before reading and before evaluating its modifier, that reader can swap its context for one
 * bound to a cached slot.
 */
using System;
using System.IO;
using ae;
using App.Chat;
using App.Messages;
using App.Storage.Variants;
using Persistence.Geometry;
using Protocol;
using Tags;

namespace Markers
{
	internal sealed partial class TypedOperand : ElementBase
	{
		public TypedOperand(ushort id) : base(id, DataKind.Typed) {
			m_FirstType = typeof(byte);
			m_SecondType = typeof(byte);
			m_ThirdType = typeof(byte);
		}
	}
}

namespace App.Buffers
{
	internal sealed partial class ByteOperand : ElementBase
	{
		public ByteOperand(ushort id) : base(id, DataKind.Byte) {
			m_FirstType = typeof(byte);
			m_SecondType = typeof(byte);
		}
	}
}

namespace Slots
{
	internal sealed partial class SlotOperand : ElementBase
	{
		public SlotOperand(ushort id) : base(id, DataKind.Slot) {
			m_Address = uint.MaxValue;
		}
		private CacheSlot GetCacheSlot(EvalContext i)
		{
			// The slot is rebuilt when none exists yet or when m_SlotCell's hash code no longer
			// matches the one stored at build time.
			if (m_CachedSlot == null || m_CachedHash != m_SlotCell.GetHashCode())
			{
				Interval v = m_SlotCell.Evaluate(i);
				m_CachedSlot = new CacheSlot((ushort)v.Val());
				m_CachedHash = m_SlotCell.GetHashCode();
			}
			return m_CachedSlot;
		}
		public override Interval ReadValue(EvalContext i, int a, int b)
		{
			if (i == null) { throw new System.ArgumentNullException(); }
			// With swapping on, the second index is replaced by the first, since only b feeds the
			// address.
			if (m_SwapIndices) { b = a; }
			LayoutInfo l = AddressCodec.GetLayout(this, i);
			uint u = AddressCodec.GetAddress(this, b, l);
			if (l.Mode == 85)
			{
				CacheSlot c = GetCacheSlot(i);
				i = new BoundMemory(i, c);
			}
			Interval o;
			if (m_DataType == typeof(float))
			{
				o = ValueFactory.Create((double)i.ReturnSingle((long)u));
			}
			else
			{
				throw new System.NotSupportedException();
			}
			// Only the four listed operations change the value; any other operation leaves it as
			// read, and every result keeps the read value's Type.
			if (m_ModifyData != null)
			{
				Interval w = m_ModifyData.Evaluate(i);
				if (m_ModifyOperation == ArithmeticOp.Add) { o = new Interval(o.Val() + w.Val(), o.Type()); }
				if (m_ModifyOperation == ArithmeticOp.Subtract) { o = new Interval(o.Val() - w.Val(), o.Type()); }
				if (m_ModifyOperation == ArithmeticOp.Multiply) { o = new Interval(o.Val() * w.Val(), o.Type()); }
				if (m_ModifyOperation == ArithmeticOp.Divide) { o = new Interval(o.Val() / w.Val(), o.Type()); }
			}
			return o;
		}
		internal override void Serialize(BinaryWriter i)
		{
			base.Serialize(i);
			i.Write((byte)m_Node.Kind);
			m_Node.Serialize(i);
			// A zero ushort that Deserialize skips with ReadInt16.
			i.Write((ushort)0);
		}
		internal override void Deserialize(BinaryReader i, byte t)
		{
			base.Deserialize(i, t);
			Defaults.DataKind k = (Defaults.DataKind)i.ReadByte();
			m_Node = NodeFactory.Create(k);
			m_Node.Deserialize(i, t);
			i.ReadInt16();
			return;
		}
	}
}
