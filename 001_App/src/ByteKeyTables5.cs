/*
 * Holds static lookup data that a static constructor builds once. firstTable and secondTable each
 * get one byte array under the same four integer keys. Next to them sit an empty decodedCache
 * dictionary, a 16-byte keyBytes list and a UTF-16 UnicodeEncoding instance. The constructor links
 * the two tables only through that shared key set, and every field is readonly and set only here.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using global::System.Security.Cryptography;
using global::System.Text;

internal static class ByteKeyTables5
{
	/// <summary>
	/// The runtime runs this constructor once, before any static member is first used, so all five
	/// fields are assigned before other code can read them.
	/// </summary>
	static ByteKeyTables5()
	{
		// List<byte>(IEnumerable) copies the elements, so keyBytes gets its own 16-byte storage
		// and does not share this local array.
		byte[] array = new byte[16];
		ByteKeyTables5.keyBytes = new List<byte>(array);
		ByteKeyTables5.firstTable = new Dictionary<int, byte[]>();
		ByteKeyTables5.secondTable = new Dictionary<int, byte[]>();
		ByteKeyTables5.decodedCache = new Dictionary<int, byte[]>();
		ByteKeyTables5.encoding = new UnicodeEncoding();
		// Indexer assignment adds or replaces, so a repeated key would overwrite quietly instead
		// of throwing. Each of the four keys is written once per table, in a different order in
		// each table.
		ByteKeyTables5.secondTable[699390095] = new byte[]
		{
			157, 155, 176, 113, 188, 143, 5, 252,
			77, 45, 225, 247, 147, 212, 81, 72,
			235, 114, 13, 90, 68, 176, 6, 20,
			104, 196, 223, 164, 155, 103, 227, 62,
			133, 143, 147, 82, 115, 31, 214, 247,
			109, 222, 247, 5, 146, 186, 168, 20,
			112, 223, 119, 56, 9, 12, 1, 153,
			252, 52, 252, 241, 206, 234, 76, 120,
			230, 17, 199, 148, 151, 141, 18, 120,
			147, 10, 237, 119, 0, 206, 71, 98
		};
		// For a given key the two tables hold arrays of different lengths, so code that combines
		// them cannot rely on one shared size.
		ByteKeyTables5.firstTable[92219737] = new byte[]
		{
			156, 165, 6, 190, 114, 251, 49, 161,
			173, 138, 66, 248, 176, 213, 44, 182,
			31, 216, 178, 110, 61, 81, 26, 74,
			62, 141, 81, 196, 181, 235, 33, 220,
			220, 98, 190, 224, 66, 225, 102, 23,
			22, 65, 52, 129, 127, 171, 154, 133,
			164, 166, 83, 130, 192, 246, 7, 179,
			132, 155, 77, 101, 130, 39, 17, 244
		};
		ByteKeyTables5.secondTable[458950930] = new byte[]
		{
			31, 163, 179, 91, 238, 217, 141, 224,
			20, 246, 107, 5, 78, 151, 63, 114,
			157, 80, 17, 246, 142, 28, 66, 60,
			107, 121, 195, 245, 165, 220, 230, 230,
			17, 25, 154, 234, 64, 221, 156, 136,
			214, 89, 182, 187, 59, 198, 52, 3,
			192, 125, 95, 254, 111, 206
		};
		ByteKeyTables5.secondTable[92219737] = new byte[]
		{
			48, 29, 197, 251, 62, 74, 10, 100,
			114, 117, 81, 213, 60, 64, 89, 223,
			28, 110, 119, 176, 66, 7, 171, 106,
			251, 74, 229, 59, 64, 139, 13, 250,
			170, 56, 125, 40, 208, 86, 22, 216,
			144, 63, 30, 234, 82, 48, 8, 71,
			16, 26, 39, 47
		};
		ByteKeyTables5.firstTable[458950930] = new byte[]
		{
			133, 121, 41, 226, 71, 163, 106, 35,
			170, 148, 6, 37, 87, 226, 123, 96,
			146, 249, 209, 10, 117, 198, 68, 62,
			69, 164, 163, 162, 242, 98, 142, 40,
			91, 160, 61, 80, 205, 23, 101, 42,
			64, 197, 235, 111, 49, 69, 75, 129,
			131, 124, 98, 207, 51, 5, 244, 13,
			184, 112, 121, 175, 190, 16, 42, 132
		};
		ByteKeyTables5.firstTable[699390095] = new byte[]
		{
			61, 224, 154, 196, 77, 208, 30, 121,
			112, 24, 240, 114, 82, 246, 11, 166,
			126, 191, 156, 199, 97, 10, 5, 44,
			220, 96, 126, 169, 198, 74, 221, 21,
			206, 24, 84, 207, 87, 199, 63, 183,
			87, 82, 149, 152, 255, 100, 120, 91,
			137, 94, 176, 46, 111, 208, 177, 103,
			73, 13, 155, 41, 183, 118, 126, 78,
			63, 166, 243, 73, 179, 127, 77, 166,
			96, 88, 147, 214, 81, 178, 95, 106,
			131, 195, 169, 171, 171, 245, 133, 151,
			101, 67, 133, 32, 68, 141, 59, 208
		};
		ByteKeyTables5.firstTable[1890398279] = new byte[]
		{
			24, 243, 106, 48, 255, 9, 192, 87,
			192, 232, 195, 175, 49, 10, 216, 152,
			47, 92, 108, 182, 227, 65, 75, 240,
			8, 18, 147, 138, 80, 54, 118, 51,
			23, 192, 198, 59, 207, 9, 65, 232,
			9, 191, 144, 216, 20, 141, 39, 161,
			172, 216, 106, 90, 215, 56, 168, 143,
			135, 226, 30, 202, 189, 61, 169, 213,
			132, 147, 66, 134, 86, 159, 176, 211,
			146, 184, 245, 223, 232, 244, 83, 111,
			78, 2, 24, 223, 117, 110, 35, 130,
			130, 235, 72, 36, 186, 213, 129, 164,
			217, 125, 49, 129, 235, 228, 145, 210,
			177, 211, 200, 36, 193, 150, 204, 242
		};
		ByteKeyTables5.secondTable[1890398279] = new byte[]
		{
			160, 37, 168, 237, 52, 98, 185, 231,
			67, 173, 12, 175, 90, 210, 123, 118,
			114, 131, 201, 88, 40, 101, 138, 128,
			157, 206, 13, 90, 242, 4, 99, 177,
			234, 59, 77, 31, 75, 147, 60, 79,
			209, 201, 166, 189, 127, 252, 31, 167,
			59, 195, 177, 17, 19, 151, 173, 223,
			189, 142, 96, 6, 188, 15, 241, 33,
			110, 207, 199, 226, 27, 11, 201, 29,
			221, 46, 178, 144, 95, 59, 27, 84,
			252, 52, 194, 245, 185, 160, 227, 24,
			248, 203, 97, 14, 157, 212, 119, 42,
			61, 226
		};
	}

	private static readonly List<byte> keyBytes;

	private static readonly Dictionary<int, byte[]> firstTable;

	private static readonly Dictionary<int, byte[]> secondTable;

	/// <summary>
	/// Starts empty here. Because it is static and readonly, the same dictionary lasts for the life
	/// of the process.
	/// </summary>
	private static readonly Dictionary<int, byte[]> decodedCache;

	/// <summary>
	/// The default UnicodeEncoding is little-endian UTF-16 and replaces invalid sequences instead
	/// of throwing.
	/// </summary>
	private static readonly UnicodeEncoding encoding;
}
