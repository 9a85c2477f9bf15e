/*
 * Passes a curve and two elements to the base, then checks them against each other and against the
 * curve.
 */
using System;
internal sealed class PairedKeyEntry : dcv
{
	internal PairedKeyEntry(CurveBase curve, FieldElement3 x, FieldElement3 y)
		: base(curve, x, y)
	{
		// Exactly one null element throws; if both are null, the checks are skipped.
		if (x == null != (y == null))
		{
			throw new ArgumentException(StringResolver2.tec(-1666565488));
		}
		if (x != null)
		{
			SequenceKey.bfuk(x, y);
			if (curve != null)
			{
				SequenceKey.bfuk(x, curve.__n688480db2d935a79c48e5d52());
			}
		}
	}
}
