/*
 * Static lookup data that the static constructor sets up once. firstTable and secondTable each
 * hold one byte array under the same integer key. Beside them are an empty decodedCache, a 16-byte
 * keyBytes list and a UTF-16 UnicodeEncoding.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

internal static class KeyMaterialTables6
{
	/// <summary>
	/// Runs once, before any static member is first used, so every readonly field is assigned
	/// before use.
	/// </summary>
	static KeyMaterialTables6()
	{
		byte[] array = new byte[16];
		// The list copies the array's elements, so keyBytes owns its 16 bytes.
		KeyMaterialTables6.keyBytes = new List<byte>(array);
		KeyMaterialTables6.firstTable = new Dictionary<int, byte[]>();
		KeyMaterialTables6.secondTable = new Dictionary<int, byte[]>();
		KeyMaterialTables6.decodedCache = new Dictionary<int, byte[]>();
		KeyMaterialTables6.encoding = new UnicodeEncoding();
		KeyMaterialTables6.secondTable[1237659231] = new byte[]
		{
			59, 158, 250, 75, 17, 100, 207, 88,
			135, 76, 235, 128, 152, 231, 25, 141,
			43, 206, 116, 15, 19, 80, 141, 144,
			127, 145, 184, 12, 129, 57, 250, 198,
			118, 156, 103, 48, 57, 130, 60, 30,
			183, 181, 195, 115, 121, 23, 25, 187,
			114, 130, 40, 146, 89, 8, 212, 106,
			169, 136, 43, 113, 1, 17, 251, 76,
			227, 131, 97, 73, 41, 152, 75, 108,
			140, 30, 204, 23, 100, 147, 204, 30
		};
		// The two arrays stored under this key differ in length, so code using both cannot assume
		// a shared size.
		KeyMaterialTables6.firstTable[1237659231] = new byte[]
		{
			162, 233, 59, 120, 174, 154, 85, 53,
			58, 247, 40, 224, 165, 193, 144, 197,
			255, 149, 70, 231, 159, 78, 35, 112,
			63, 53, 149, 69, 249, 239, 166, 114,
			214, 204, 245, 6, 45, 91, 35, 238,
			175, 224, 196, 11, 175, 91, 55, 244,
			240, 94, 225, 115, 55, 142, 57, 227,
			171, 164, 244, 125, 110, 122, 184, 55,
			33, 30, 144, 189, 18, 133, 126, 190,
			51, 47, 250, 233, 118, 2, 193, 198,
			175, 80, 81, 134, 93, 125, 85, 91,
			168, 248, 153, 208, 42, 125, 97, 158
		};
	}

	private static readonly List<byte> keyBytes;

	private static readonly Dictionary<int, byte[]> firstTable;

	private static readonly Dictionary<int, byte[]> secondTable;

	/// <summary>
	/// Starts empty; this constructor adds nothing to it.
	/// </summary>
	private static readonly Dictionary<int, byte[]> decodedCache;

	private static readonly UnicodeEncoding encoding;
}
