/*
 * Reads a float for the Indirect operand kind at an address built from two indices. It can route
 * that read through a cached slot, then applies an optional arithmetic modifier. Its two child
 * nodes round-trip through a binary stream.
 */
using System;
using System.IO;
using ae;
using App.Chat;
using App.Messages;
using Handshake;
using Persistence.Geometry;
using Protocol;
using Slots;
using Tags;

namespace Logging
{
	internal sealed partial class IndirectOperand : ElementBase
	{
		public IndirectOperand(ushort id) : base(id, DataKind.Indirect) {
			m_Address = uint.MaxValue;
		}
		/// <summary>
		/// Builds the slot from m_SlotCell's evaluated value, cut to a ushort, and reuses it until
		/// m_SlotCell's hash code differs from the stored one.
		/// </summary>
		private CacheSlot GetCacheSlot(EvalContext i)
		{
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
			if (m_SwapIndices) { int t = a; a = b; b = t; }
			SizeInfo s = AddressCodec.GetSizeInfo(this, i);
			uint u = AddressCodec.GetAddress(this, a, b, s);
			// The address is computed against the original context; only the read and the modifier
			// evaluation below use the slot-bound context.
			if (s.Mode == 85)
			{
				CacheSlot c = GetCacheSlot(i);
				i = new BoundMemory(i, c);
			}
			Interval o;
			// Only float data is readable here; any other type throws NotSupportedException.
			if (m_DataType == typeof(float))
			{
				o = ValueFactory.Create((double)i.ReturnSingle((long)u));
			}
			else
			{
				throw new System.NotSupportedException();
			}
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
			i.Write((byte)m_FirstNode.Kind);
			m_FirstNode.Serialize(i);
			i.Write((byte)m_SecondNode.Kind);
			m_SecondNode.Serialize(i);
			// Deserialize reads and discards this trailing zero ushort, so the two methods must
			// stay in step.
			i.Write((ushort)0);
		}
		internal override void Deserialize(BinaryReader i, byte t)
		{
			base.Deserialize(i, t);
			Defaults.DataKind k = (Defaults.DataKind)i.ReadByte();
			m_FirstNode = NodeFactory.Create(k);
			m_FirstNode.Deserialize(i, t);
			k = (Defaults.DataKind)i.ReadByte();
			m_SecondNode = NodeFactory.Create(k);
			m_SecondNode.Deserialize(i, t);
			i.ReadInt16();
			return;
		}
	}
}
