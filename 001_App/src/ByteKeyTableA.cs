/*
 * Fills per-class dictionaries in a static constructor, mapping int keys to byte arrays in Entries
 * and LegacyEntries. The class also holds a 16-entry salt list, an EntrySalts dictionary and a
 * UTF-16 encoding. Each of the six keys added here gets an array in both dictionaries. The
 * LegacyEntries arrays are 16, 32 or 48 bytes long, while Entries arrays range from 2 to 36 bytes.
 */
using System.Collections.Generic;
using System.Text;

internal static partial class ByteKeyTableA
{
	private static readonly List<byte> DefaultSalt;
	private static readonly Dictionary<int, byte[]> LegacyEntries;
	private static readonly Dictionary<int, byte[]> Entries;
	private static readonly Dictionary<int, byte[]> EntrySalts;
	private static readonly UnicodeEncoding TextEncoding;

	static ByteKeyTableA()
	{
		// Built from a new 16-byte array, so the list starts with 16 elements.
		DefaultSalt = new List<byte>(new byte[16]);
		LegacyEntries = new Dictionary<int, byte[]>();
		Entries = new Dictionary<int, byte[]>();
		EntrySalts = new Dictionary<int, byte[]>();
		TextEncoding = new UnicodeEncoding();
		// The order of assignments does not matter for lookup; indexer assignment overwrites
		// rather than throwing on a repeated key.
		Entries[522461517] = new byte[] { 231, 169 };
		LegacyEntries[543968009] = new byte[] { 48, 80, 214, 28, 26, 6, 212, 161, 179, 88, 192, 97, 226, 219, 13, 231 };
		LegacyEntries[1593303154] = new byte[] { 62, 205, 185, 187, 229, 138, 248, 31, 1, 55, 238, 144, 71, 106, 193, 237 };
		Entries[1989167502] = new byte[] { 72, 115, 33, 201, 245, 207, 171, 157, 173, 96, 88, 122, 73, 107, 99, 124 };
		Entries[1593303154] = new byte[] { 223, 96 };
		// Key 2129439184 pairs a 36-byte Entries array with a 48-byte LegacyEntries array.
		Entries[2129439184] = new byte[] { 15, 195, 234, 59, 27, 142, 201, 148, 200, 149, 177, 73, 172, 162, 10, 255, 148, 221, 122, 8, 30, 56, 94, 118, 104, 142, 250, 116, 79, 81, 59, 227, 230, 62, 64, 104 };
		Entries[543968009] = new byte[] { 211, 17 };
		LegacyEntries[2129439184] = new byte[] { 92, 15, 187, 195, 132, 231, 189, 254, 154, 231, 238, 39, 247, 88, 218, 182, 91, 187, 153, 129, 252, 3, 240, 26, 168, 124, 75, 50, 149, 104, 128, 34, 241, 226, 79, 8, 74, 112, 111, 253, 162, 93, 239, 171, 42, 197, 64, 129 };
		LegacyEntries[1989167502] = new byte[] { 55, 127, 231, 202, 164, 123, 112, 86, 56, 57, 152, 80, 155, 17, 22, 239, 151, 89, 27, 68, 92, 226, 24, 105, 172, 133, 6, 88, 24, 134, 164, 188 };
		Entries[317248856] = new byte[] { 96, 95 };
		LegacyEntries[522461517] = new byte[] { 18, 208, 56, 75, 176, 155, 226, 123, 202, 128, 103, 187, 47, 232, 156, 185 };
		LegacyEntries[317248856] = new byte[] { 174, 20, 30, 74, 103, 120, 242, 41, 176, 70, 161, 214, 187, 189, 17, 202 };
	}
}
