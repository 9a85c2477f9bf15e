/*
 * Declares three error descriptors that share one category list. Each takes its code by adding a
 * fixed offset to the Protocol buffer kind's value.
 */
using System.Collections.Generic;
internal sealed class ProtocolPortRanges : ErrorCodeBase
{
	private static readonly IList<string> categories = new List<string> { RowTables.anzt(769490822) };

	private static readonly ErrorCodeBase.BufferKind baseCode = ErrorCodeBase.BufferKind.Protocol;

	/// <summary>
	/// The codes are the base value plus 2000, 30000 and 31000; for example, a base of 100000 gives
	/// 102000, 130000 and 131000.
	/// </summary>
	public static ErrorDescriptor standardRange = new ErrorDescriptor(categories, (int)baseCode + 2000, new string[2] { RowTables.anzt(1938343284), RowTables.anzt(1976855686) });

	public static ErrorDescriptor privilegedRange = new ErrorDescriptor(categories, (int)baseCode + 30000, new string[1] { RowTables.anzt(602977521) });

	public static ErrorDescriptor dynamicRange = new ErrorDescriptor(categories, (int)baseCode + 31000, new string[1] { RowTables.anzt(785715069) });
}
