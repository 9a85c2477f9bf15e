/*
 * Static lookup data built once by a static constructor. Six integer keys each get one byte array
 * in firstTable and another in secondTable. Alongside them are an empty decodedCache, a 16-byte
 * keyBytes list and a UTF-16 UnicodeEncoding instance. All five fields are readonly and assigned
 * only here.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using global::System.Security.Cryptography;
using global::System.Text;

internal static partial class ResourceByteTables2
{
	/// <summary>
	/// The runtime runs this once, before any static member is first accessed, so the tables are
	/// complete before any reader sees them.
	/// </summary>
	static ResourceByteTables2()
	{
		byte[] array = new byte[16];
		// keyBytes gets a copy of the array's 16 elements, not a view of the array.
		ResourceByteTables2.keyBytes = new List<byte>(array);
		ResourceByteTables2.firstTable = new Dictionary<int, byte[]>();
		ResourceByteTables2.secondTable = new Dictionary<int, byte[]>();
		ResourceByteTables2.decodedCache = new Dictionary<int, byte[]>();
		ResourceByteTables2.encoding = new UnicodeEncoding();
		// The indexer adds or replaces, so a repeated key overwrites quietly. Each of the six keys
		// is written once into firstTable here and once into secondTable further down.
		ResourceByteTables2.firstTable[670462630] = new byte[]
		{
			2, 212, 221, 250, 64, 162, 253, 110,
			117, 47, 20, 201, 9, 186, 73, 151,
			191, 25, 103, 179, 2, 48, 92, 223,
			72, 20, 231, 245, 9, 246, 86, 175
		};
		ResourceByteTables2.firstTable[1534750150] = new byte[]
		{
			193, 78, 88, 138, 191, 155, 180, 240,
			43, 141, 134, 107, 169, 163, 17, 232,
			124, 127, 176, 187, 246, 199, 249, 20,
			61, 220, 110, 20, 226, 127, 241, 161,
			83, 219, 36, 78, 84, 34, 97, 247,
			224, 191, 49, 0, 132, 84, 72, 13
		};
		ResourceByteTables2.firstTable[1538799761] = new byte[]
		{
			166, 151, 63, 10, 79, 193, 126, 199,
			84, 228, 60, 114, 25, 29, 6, 38,
			179, 123, 253, 207, 127, 9, 138, 61,
			118, 96, 75, 171, 223, 92, 188, 6,
			127, 233, 194, 146, 76, 18, 109, 125,
			28, 68, 237, 131, 231, 22, 185, 10
		};
		ResourceByteTables2.firstTable[1666804477] = new byte[]
		{
			14, 66, 154, 238, 121, 202, 155, 114,
			197, 221, 1, 30, 231, 54, 193, 240,
			6, 84, 28, 27, 253, 31, 245, 167,
			82, 39, 64, 163, 117, 236, 133, 95,
			88, 243, 191, 201, 213, 13, 196, 105,
			181, 90, 63, 5, 1, 103, 59, 198
		};
		ResourceByteTables2.firstTable[1385538328] = new byte[]
		{
			63, 47, 92, 228, 145, 71, 255, 100,
			220, 72, 200, 28, 94, 255, 43, 219,
			37, 127, 61, 107, 150, 3, 113, 36,
			31, 120, 254, 151, 231, 48, 121, 142,
			86, 20, 50, 174, 47, 84, 160, 20,
			7, 83, 236, 232, 207, 111, 174, 77
		};
		ResourceByteTables2.firstTable[1366742683] = new byte[]
		{
			247, 54, 214, 238, 140, 57, 44, 10,
			35, 39, 67, 32, 59, 0, 13, 167,
			29, 198, 134, 238, 109, 65, 189, 79,
			8, 177, 222, 135, 68, 89, 226, 140,
			35, 187, 232, 156, 172, 180, 166, 192,
			199, 173, 211, 183, 61, 164, 184, 221
		};
		// For every key here, the secondTable array is shorter than its firstTable array. For
		// example, this key has 26 bytes against 32, so the two cannot be walked with one length.
		ResourceByteTables2.secondTable[670462630] = new byte[]
		{
			189, 174, 116, 237, 238, 209, 48, 61,
			43, 124, 121, 227, 148, 216, 56, 167,
			47, 195, 116, 168, 182, 110, 91, 164,
			134, 147
		};
		ResourceByteTables2.secondTable[1534750150] = new byte[]
		{
			4, 110, 139, 33, 28, 157, 202, 221,
			136, 189, 43, 56, 168, 36, 134, 112,
			167, 117, 120, 49, 202, 37, 230, 57,
			149, 9, 90, 106, 117, 199, 20, 143,
			51, 238, 234, 254, 71, 98
		};
		ResourceByteTables2.secondTable[1538799761] = new byte[]
		{
			160, 13, 214, 234, 89, 27, 30, 150,
			97, 131, 149, 24, 91, 48, 217, 62,
			8, 226, 16, 197, 54, 82, 95, 173,
			224, 11, 85, 137, 86, 217, 164, 75,
			249, 109
		};
		ResourceByteTables2.secondTable[1666804477] = new byte[]
		{
			92, 26, 52, 14, 131, 238, 24, 225,
			187, 205, 4, 140, 215, 31, 155, 108,
			15, 104, 166, 56, 143, 126, 212, 159,
			187, 1, 15, 54, 102, 217, 29, 233,
			72, 86
		};
		ResourceByteTables2.secondTable[1385538328] = new byte[]
		{
			32, 111, 207, 170, 72, 153, 224, 52,
			238, 250, 185, 117, 142, 131, 73, 118,
			194, 249, 131, 82, 99, 238, 148, 244,
			41, 237, 89, 121, 202, 117, 3, 15,
			137, 162
		};
		ResourceByteTables2.secondTable[1366742683] = new byte[]
		{
			204, 50, 217, 44, 31, 151, 182, 212,
			226, 17, 101, 36, 2, 141, 60, 17,
			123, 109, 95, 39, 33, 139, 1, 222,
			172, 179, 35, 225, 179, 147, 144, 208,
			130, 250, 199, 170, 39, 111, 219, 200,
			104, 65
		};
	}

	private static readonly List<byte> keyBytes;

	private static readonly Dictionary<int, byte[]> firstTable;

	private static readonly Dictionary<int, byte[]> secondTable;

	/// <summary>
	/// Starts empty. Because it is static and readonly, this same dictionary lasts for the life of
	/// the process.
	/// </summary>
	private static readonly Dictionary<int, byte[]> decodedCache;

	/// <summary>
	/// The default UnicodeEncoding is little-endian UTF-16 and replaces invalid sequences instead
	/// of throwing.
	/// </summary>
	private static readonly UnicodeEncoding encoding;
}
