/*
 * Static byte tables keyed by integer ids, with a 16-byte seed list, an empty result table and a
 * UTF-16 encoder. The seven ids filled here are the same seven ids that
 * ParameterDescriptor.ParameterSize passes to aaxy to choose a parameter size.
 */
using System.Collections.Generic;
using System.Text;

internal static partial class LookupTables2
{
	/// <summary>
	/// The seed list holds 16 bytes and can be changed at run time, because List is mutable even
	/// though the field is readonly.
	/// </summary>
	private static readonly List<byte> seedBytes = new List<byte>
	{
		191, 18, 161, 82, 225, 33, 50, 80, 121, 10, 212, 115, 121, 198, 27, 185
	};

	private static readonly Dictionary<int, byte[]> primaryTable = new Dictionary<int, byte[]>();

	private static readonly Dictionary<int, byte[]> secondaryTable = new Dictionary<int, byte[]>();

	/// <summary>
	/// The static constructor leaves resultTable empty.
	/// </summary>
	private static readonly Dictionary<int, byte[]> resultTable = new Dictionary<int, byte[]>();

	/// <summary>
	/// The default UnicodeEncoding is little-endian UTF-16.
	/// </summary>
	private static readonly UnicodeEncoding textEncoding = new UnicodeEncoding();

	/// <summary>
	/// Runs once, before the class is first used. Each of the seven ids gets one primary and one
	/// secondary entry. The inserts are interleaved, but each pair is written once, so their order
	/// does not matter. Every primary entry is 32 bytes, while secondary entries are 22 to 26
	/// bytes.
	/// </summary>
	static LookupTables2()
	{
		// ParameterSize maps id 203830244 to size 2. Its secondary entry is 26 bytes.
		LookupTables2.primaryTable[203830244] = new byte[]
		{
			192, 214, 20, 8, 251, 55, 110, 219, 71, 205, 189, 94, 65, 91, 99, 39,
			157, 36, 5, 18, 5, 174, 143, 208, 88, 69, 99, 80, 156, 0, 129, 21
		};
		// ParameterSize maps id 2096017686 to size 1. Its secondary entry is 24 bytes.
		LookupTables2.primaryTable[2096017686] = new byte[]
		{
			212, 15, 244, 87, 158, 8, 1, 124, 96, 42, 104, 13, 79, 123, 28, 153,
			34, 111, 188, 174, 245, 100, 187, 92, 77, 227, 232, 218, 79, 144, 243, 228
		};
		LookupTables2.secondaryTable[203830244] = new byte[]
		{
			111, 68, 4, 169, 7, 205, 174, 65, 119, 174, 205, 192, 23, 211, 143, 172,
			199, 42, 255, 154, 234, 196, 223, 114, 188, 192
		};
		LookupTables2.secondaryTable[1052468660] = new byte[]
		{
			80, 27, 149, 194, 143, 182, 211, 59, 53, 54, 231, 55, 116, 162, 48, 229,
			194, 225, 6, 211, 30, 235, 181, 232
		};
		// ParameterSize maps id 1052468660 to size 4. Its secondary entry is 24 bytes.
		LookupTables2.primaryTable[1052468660] = new byte[]
		{
			220, 189, 146, 76, 250, 174, 237, 90, 210, 91, 124, 10, 8, 222, 182, 110,
			160, 176, 130, 34, 167, 204, 120, 11, 73, 46, 42, 14, 134, 164, 154, 250
		};
		// ParameterSize maps id 1856127525 to size 4. Its secondary entry is 26 bytes.
		LookupTables2.primaryTable[1856127525] = new byte[]
		{
			19, 15, 16, 48, 205, 9, 198, 100, 116, 108, 111, 111, 41, 26, 94, 177,
			63, 215, 59, 174, 64, 58, 177, 95, 191, 49, 245, 207, 59, 2, 145, 199
		};
		LookupTables2.secondaryTable[1856127525] = new byte[]
		{
			231, 179, 184, 25, 108, 29, 3, 116, 183, 250, 240, 86, 23, 28, 163, 252,
			6, 3, 221, 238, 84, 17, 147, 192, 162, 180
		};
		// ParameterSize maps id 339889656 to size 1. Its secondary entry is 22 bytes.
		LookupTables2.primaryTable[339889656] = new byte[]
		{
			25, 197, 171, 46, 12, 113, 114, 21, 43, 179, 217, 147, 21, 5, 93, 89,
			182, 203, 24, 174, 209, 158, 230, 84, 204, 12, 129, 209, 173, 164, 24, 7
		};
		LookupTables2.secondaryTable[153792869] = new byte[]
		{
			47, 142, 86, 71, 60, 2, 154, 184, 95, 190, 18, 198, 161, 19, 43, 55,
			229, 116, 255, 40, 45, 6, 193, 49, 101, 101
		};
		// ParameterSize maps id 153792869 to size 4. Its secondary entry is 26 bytes.
		LookupTables2.primaryTable[153792869] = new byte[]
		{
			96, 10, 144, 85, 166, 129, 98, 162, 16, 200, 2, 130, 11, 196, 127, 2,
			239, 248, 184, 24, 103, 8, 9, 19, 219, 211, 128, 225, 171, 226, 176, 33
		};
		LookupTables2.secondaryTable[339889656] = new byte[]
		{
			159, 162, 253, 213, 138, 183, 91, 117, 191, 252, 170, 26, 28, 134, 56, 75,
			180, 44, 26, 114, 170, 21
		};
		LookupTables2.secondaryTable[2096017686] = new byte[]
		{
			178, 172, 71, 237, 81, 12, 120, 183, 14, 165, 177, 194, 41, 4, 111, 91,
			248, 110, 81, 43, 181, 236, 142, 122
		};
		// ParameterSize maps id 886480958 to size 2. Its secondary entry is 24 bytes.
		LookupTables2.primaryTable[886480958] = new byte[]
		{
			87, 113, 65, 66, 73, 246, 172, 25, 233, 175, 16, 218, 186, 72, 181, 134,
			137, 76, 236, 25, 32, 32, 19, 221, 144, 52, 37, 60, 197, 151, 51, 19
		};
		LookupTables2.secondaryTable[886480958] = new byte[]
		{
			119, 115, 157, 43, 91, 222, 158, 63, 41, 112, 208, 150, 244, 216, 155, 146,
			203, 152, 132, 67, 155, 162, 125, 45
		};
	}
}
