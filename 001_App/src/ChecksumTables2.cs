/*
 * Static byte tables keyed by integer ids, plus a 16-byte seed list, an empty result table and a
 * UTF-16 encoder. The static constructor gives each of three ids one primary and one secondary
 * entry.
 */
using System.Collections.Generic;
using System.Text;

internal static partial class ChecksumTables2
{
	private static readonly List<byte> seedBytes = new List<byte>
	{
		51,
		147,
		229,
		105,
		68,
		233,
		190,
		10,
		230,
		147,
		162,
		34,
		170,
		138,
		36,
		247
	};

	private static readonly Dictionary<int, byte[]> primaryTable = new Dictionary<int, byte[]>();

	private static readonly Dictionary<int, byte[]> secondaryTable = new Dictionary<int, byte[]>();

	/// <summary>
	/// The static constructor leaves resultTable empty.
	/// </summary>
	private static readonly Dictionary<int, byte[]> resultTable = new Dictionary<int, byte[]>();

	/// <summary>
	/// The default UnicodeEncoding is little-endian UTF-16, two bytes per character in the basic
	/// plane.
	/// </summary>
	private static readonly UnicodeEncoding textEncoding = new UnicodeEncoding();

	/// <summary>
	/// Runs once, before the class is first used. The inserts are interleaved, but each id and
	/// table pair is written once, so their order does not matter.
	/// </summary>
	static ChecksumTables2()
	{
		// Entry lengths vary by id, so no fixed size holds. Primary entries are 16, 48 and 16
		// bytes, and secondary entries are 2, 38 and 6 bytes, in the order of ids 964843524,
		// 379810243 and 1182326565.
		ChecksumTables2.primaryTable[964843524] = new byte[] { 242, 12, 248, 15, 130, 138, 214, 211, 13, 230, 67, 255, 95, 20, 188, 183 };
		ChecksumTables2.primaryTable[379810243] = new byte[]
		{
			224, 38, 219, 144, 202, 98, 164, 148, 41, 229, 160, 201, 225, 14, 23, 64,
			121, 229, 6, 215, 101, 186, 194, 212, 158, 119, 255, 137, 165, 139, 152, 127,
			171, 117, 255, 74, 159, 191, 79, 197, 248, 60, 206, 169, 141, 72, 220, 74
		};
		ChecksumTables2.secondaryTable[1182326565] = new byte[] { 192, 188, 22, 60, 216, 187 };
		ChecksumTables2.primaryTable[1182326565] = new byte[] { 141, 38, 255, 167, 28, 12, 135, 19, 174, 30, 212, 12, 106, 149, 213, 102 };
		ChecksumTables2.secondaryTable[964843524] = new byte[] { 156, 66 };
		ChecksumTables2.secondaryTable[379810243] = new byte[]
		{
			248, 173, 206, 161, 153, 148, 10, 37, 252, 119, 84, 70, 233, 234, 102, 32,
			149, 214, 14, 24, 15, 2, 112, 20, 112, 192, 31, 189, 17, 194, 105, 129,
			45, 134, 18, 181, 167, 85
		};
	}
}
