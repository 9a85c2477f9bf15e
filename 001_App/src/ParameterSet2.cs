/*
 * Builds a parameter set from a dictionary of boxed values keyed by ids taken from WaitPolicy
 * entries. Each key is optional. A present key sets a flag, a numeric value or a byte value, or
 * appends ranges to one of four lists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

internal sealed partial class ParameterSet2
{
	/// <summary>
	/// Leaves all four lists empty, the flags false and the numbers zero.
	/// </summary>
	public ParameterSet2()
	{
	}

	public ParameterSet2(Dictionary<ushort, object> initParams)
	{
		// initParams must not be null, because ContainsKey is called on it directly.
		bool flag = initParams.ContainsKey(WaitPolicy.dpuf.cwpp);
		if (flag)
		{
			// Unboxing needs a boxed byte exactly, and a boxed int throws InvalidCastException.
			// Only the value 1 counts as true, so 2 gives false.
			this.aazv((byte)initParams[WaitPolicy.dpuf.cwpp] == 1);
		}
		bool flag2 = initParams.ContainsKey(WaitPolicy.dpug.cwpp);
		if (flag2)
		{
			// fixedFlag is readonly, so it can be set only here.
			this.fixedFlag = (byte)initParams[WaitPolicy.dpug.cwpp] == 1;
		}
		bool flag3 = initParams.ContainsKey(WaitPolicy.dpuh.cwpp);
		if (flag3)
		{
			// The cast to uint picks the uint overload of aazv, and the stored value must be a
			// boxed uint.
			this.aazv((uint)initParams[WaitPolicy.dpuh.cwpp]);
		}
		bool flag4 = initParams.ContainsKey(WaitPolicy.dpuj.cwpp);
		if (flag4)
		{
			// The value must be exactly a List of uint pairs. Each pair is appended in source
			// order as a new Tuple. Duplicates are kept and nothing is sorted or merged.
			List<Tuple<uint, uint>> list = (List<Tuple<uint, uint>>)initParams[WaitPolicy.dpuj.cwpp];
			foreach (Tuple<uint, uint> tuple in list)
			{
				// The range lists are created by field initializers, which run before this body,
				// so Add never sees a null list.
				this.PrimaryRanges.Add(new Tuple<uint, uint>(tuple.Item1, tuple.Item2));
			}
		}
		bool flag5 = initParams.ContainsKey(WaitPolicy.dpuk.cwpp);
		if (flag5)
		{
			List<Tuple<uint, uint>> list2 = (List<Tuple<uint, uint>>)initParams[WaitPolicy.dpuk.cwpp];
			foreach (Tuple<uint, uint> tuple2 in list2)
			{
				this.SecondaryRanges.Add(new Tuple<uint, uint>(tuple2.Item1, tuple2.Item2));
			}
		}
		bool flag6 = initParams.ContainsKey(WaitPolicy.dpul.cwpp);
		if (flag6)
		{
			List<Tuple<uint, uint>> list3 = (List<Tuple<uint, uint>>)initParams[WaitPolicy.dpul.cwpp];
			foreach (Tuple<uint, uint> tuple3 in list3)
			{
				this.TertiaryRanges.Add(new Tuple<uint, uint>(tuple3.Item1, tuple3.Item2));
			}
		}
		bool flag7 = initParams.ContainsKey(WaitPolicy.dpum.cwpp);
		if (flag7)
		{
			List<Tuple<uint, uint>> list4 = (List<Tuple<uint, uint>>)initParams[WaitPolicy.dpum.cwpp];
			foreach (Tuple<uint, uint> tuple4 in list4)
			{
				this.QuaternaryRanges.Add(new Tuple<uint, uint>(tuple4.Item1, tuple4.Item2));
			}
		}
		bool flag8 = initParams.ContainsKey(WaitPolicy.dpun.cwpp);
		if (flag8)
		{
			// The byte cast picks the byte overload of aazv. The same method name takes bool, uint
			// or byte depending on the static type.
			this.aazv((byte)initParams[WaitPolicy.dpun.cwpp]);
		}
	}

	/// <summary>
	/// The list references are readonly, but their contents can still be changed by any caller.
	/// </summary>
	public readonly List<Tuple<uint, uint>> PrimaryRanges = new List<Tuple<uint, uint>>();

	public readonly List<Tuple<uint, uint>> SecondaryRanges = new List<Tuple<uint, uint>>();

	public readonly List<Tuple<uint, uint>> TertiaryRanges = new List<Tuple<uint, uint>>();

	public readonly List<Tuple<uint, uint>> QuaternaryRanges = new List<Tuple<uint, uint>>();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool flagValue;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly bool fixedFlag;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private uint numericValue;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private byte byteValue;
}
