/*
 * Holds a code, family and unit, each set through an amyi overload chosen by argument type. The
 * one-argument constructors leave the other two fields at their defaults.
 */
using System.Diagnostics;

internal partial class ValueHolder12
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ushort code;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private FamilyCode family;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private UnitCode unit;

	public ValueHolder12(ushort code)
	{
		amyi(code);
	}

	public ValueHolder12(FamilyCode family)
	{
		amyi(family);
	}

	public ValueHolder12(ushort code, FamilyCode family, UnitCode unit)
	{
		amyi(code);
		amyi(family);
		amyi(unit);
	}
}
