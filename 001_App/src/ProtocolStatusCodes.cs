/*
 * Fifteen numeric status codes held as static readonly ints. They run from 2308 to 2310 and then
 * from 2321 to 2332, with no values in between.
 */
using Microsoft.Extensions.Logging;

/// <summary>
/// As static readonly fields, the values are read at run time and are not compiled into the callers
/// as constants would be.
/// </summary>
internal abstract class ProtocolStatusCodes
{
	public static readonly int ProtocolStatus01 = 2308;

	public static readonly int ProtocolStatus02 = 2309;

	public static readonly int ProtocolStatus03 = 2310;

	public static readonly int ProtocolStatus04 = 2321;

	public static readonly int ProtocolStatus05 = 2322;

	public static readonly int ProtocolStatus06 = 2323;

	public static readonly int ProtocolStatus07 = 2324;

	public static readonly int ProtocolStatus08 = 2325;

	public static readonly int ProtocolStatus09 = 2326;

	public static readonly int ProtocolStatus10 = 2327;

	public static readonly int ProtocolStatus11 = 2328;

	public static readonly int ProtocolStatus12 = 2329;

	public static readonly int ProtocolStatus13 = 2330;

	public static readonly int ProtocolStatus14 = 2331;

	public static readonly int ProtocolStatus15 = 2332;
}
