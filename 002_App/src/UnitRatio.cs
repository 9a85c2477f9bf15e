/*
 * Holds a read-only numerator, denominator and unit. Both constructors reject a null unit, and the
 * first also rejects a zero denominator. isIdentity is true only when the numerator is 0 and the
 * denominator is 1, which is what the one-argument constructor produces.
 */
using System;

internal readonly partial struct UnitRatio : lzs
{
	public readonly double Numerator;

	public readonly double Denominator;

	public readonly ActionItem Unit;

	private readonly bool isIdentity;

	public UnitRatio(double numerator, double denominator, ActionItem unit)
	{
		if (denominator == 0.0)
		{
			throw new ArgumentOutOfRangeException();
		}
		if (unit == null)
		{
			throw new ArgumentNullException();
		}
		Numerator = numerator;
		Denominator = denominator;
		Unit = unit;
		isIdentity = Denominator == 1.0 && Numerator == 0.0;
	}

	public UnitRatio(ActionItem unit)
	{
		if (unit == null)
		{
			throw new ArgumentNullException();
		}
		Numerator = 0.0;
		Denominator = 1.0;
		Unit = unit;
		isIdentity = true;
	}
}
