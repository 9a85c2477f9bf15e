/*
 * Reads one element from the evaluation context using two 1-based indices, applies an optional
 * arithmetic modifier, and round-trips its two child nodes through a binary stream.
 */
using System;
using System.IO;
using ae;
using App.Chat;
using App.Messages;
using Slots;
using Tags;

namespace Operands
{
	internal sealed partial class IndexedOperand : ElementBase
	{
		public IndexedOperand(ushort id) : base(id, DataKind.Indexed) { }


		/// <summary>
		/// Both indices are 1-based: a steps by stride times element size and b by element size. So
		/// m_Offset 100, m_BaseOffset 20, stride 4, element size 2, a=2, b=3 gives 120 + 1*8 +
		/// 2*4/2*2 = 132, and the sum is cut to uint.
		/// </summary>
		protected uint ResolveAddress(EvalContext i, int a, int b)
		{
			uint ao = this.m_Offset;
			ulong ai = ao + this.m_BaseOffset;
			int ar = a - 1;
			long at = (long)ai + ar * (AddressCodec.GetStride(i, this) * AddressCodec.GetElementSize(this));
			return (uint)(at + (b - 1) * AddressCodec.GetElementSize(this));
		}


		public override Interval ReadValue(EvalContext i, int a, int b)
		{
			if (i == null) { throw new System.ArgumentNullException(); }
			if (this.m_SwapIndices) { int t = a; a = b; b = t; }
			uint o = this.ResolveAddress(i, a, b);
			Interval r;
			if (m_DataType == typeof(float))
			{
				r = ValueFactory.Create((double)i.ReturnSingle((long)o));
			}
			else
			{
				bool s = m_DataType == typeof(sbyte) || m_DataType == typeof(short) || m_DataType == typeof(int);
				r = ValueFactory.Create(i.ReturnInteger((long)o, AddressCodec.GetElementSize(this), s));
			}
			if (m_ModifyData != null)
			{
				Interval w = m_ModifyData.Evaluate(i);
				if (m_ModifyOperation == ArithmeticOp.Add) { r = new Interval(r.Val() + w.Val(), r.Type()); }
				if (m_ModifyOperation == ArithmeticOp.Subtract) { r = new Interval(r.Val() - w.Val(), r.Type()); }
				if (m_ModifyOperation == ArithmeticOp.Multiply) { r = new Interval(r.Val() * w.Val(), r.Type()); }
				if (m_ModifyOperation == ArithmeticOp.Divide) { r = new Interval(r.Val() / w.Val(), r.Type()); }
			}
			return r;
		}


		/// <summary>
		/// Writes each child's kind byte before its contents so Deserialize can create the matching
		/// node through NodeFactory; unlike IndirectOperand, no trailing ushort follows.
		/// </summary>
		internal override void Serialize(BinaryWriter i)
		{
			base.Serialize(i);
			i.Write((byte)m_FirstNode.Kind);
			m_FirstNode.Serialize(i);
			i.Write((byte)m_SecondNode.Kind);
			m_SecondNode.Serialize(i);
		}


		internal override void Deserialize(BinaryReader i, byte t)
		{
			base.Deserialize(i, t);
			Defaults.DataKind u = (Defaults.DataKind)i.ReadByte();
			m_FirstNode = NodeFactory.Create(u);
			m_FirstNode.Deserialize(i, t);
			u = (Defaults.DataKind)i.ReadByte();
			m_SecondNode = NodeFactory.Create(u);
			m_SecondNode.Deserialize(i, t);
			return;
		}

	}
}
