/*
 * Two static tables, each filled once by its static constructor, map int keys to byte arrays in
 * two dictionaries, Entries and LegacyEntries, with the same key added to both. Each table also
 * holds a 16-entry salt list, an EntrySalts dictionary and a UTF-16 UnicodeEncoding instance. None
 * of these fields is read by the code shown, and the stored bytes are kept exactly as written.
 */
using System.Collections.Generic;
using System.Text;

internal static class ByteKeyTableB
{
	/// <summary>
	/// Created with 16 entries by wrapping a new 16-byte array.
	/// </summary>
	private static readonly List<byte> DefaultSalt;
	private static readonly Dictionary<int, byte[]> LegacyEntries;
	/// <summary>
	/// Keyed by the same ints as LegacyEntries; the arrays for one key may differ in length.
	/// </summary>
	private static readonly Dictionary<int, byte[]> Entries;
	private static readonly Dictionary<int, byte[]> EntrySalts;
	/// <summary>
	/// The parameterless UnicodeEncoding is UTF-16 little-endian.
	/// </summary>
	private static readonly UnicodeEncoding TextEncoding;

	static ByteKeyTableB()
	{
		DefaultSalt = new List<byte>(new byte[16]);
		LegacyEntries = new Dictionary<int, byte[]>();
		Entries = new Dictionary<int, byte[]>();
		EntrySalts = new Dictionary<int, byte[]>();
		TextEncoding = new UnicodeEncoding();
		// Assigning through the indexer replaces any earlier array for the key instead of
		// throwing. Here key 278811742 gets a 14-byte Entries array and a 16-byte LegacyEntries
		// array.
		Entries[278811742] = new byte[] { 229, 255, 217, 188, 32, 108, 176, 64, 1, 165, 96, 137, 229, 170 };
		LegacyEntries[278811742] = new byte[] { 133, 103, 187, 47, 177, 166, 204, 21, 99, 93, 210, 181, 163, 236, 105, 116 };
	}
}

internal static class ByteKeyTableC
{
	private static readonly List<byte> DefaultSalt;
	private static readonly Dictionary<int, byte[]> LegacyEntries;
	private static readonly Dictionary<int, byte[]> Entries;
	private static readonly Dictionary<int, byte[]> EntrySalts;
	private static readonly UnicodeEncoding TextEncoding;

	static ByteKeyTableC()
	{
		DefaultSalt = new List<byte>(new byte[16]);
		LegacyEntries = new Dictionary<int, byte[]>();
		Entries = new Dictionary<int, byte[]>();
		EntrySalts = new Dictionary<int, byte[]>();
		TextEncoding = new UnicodeEncoding();
		// Key 1799400565 gets a 72-byte Entries array and an 80-byte LegacyEntries array.
		Entries[1799400565] = new byte[] { 66, 211, 24, 141, 1, 41, 121, 64, 0, 110, 50, 79, 131, 32, 129, 33, 191, 192, 10, 170, 174, 163, 169, 24, 191, 229, 17, 155, 225, 229, 152, 63, 127, 27, 186, 91, 23, 18, 223, 180, 157, 20, 98, 183, 65, 227, 30, 62, 241, 136, 238, 83, 167, 208, 240, 240, 39, 231, 227, 19, 174, 162, 115, 149, 33, 93, 72, 119, 165, 147, 38, 100 };
		LegacyEntries[1799400565] = new byte[] { 99, 219, 220, 141, 141, 238, 135, 202, 174, 127, 252, 113, 105, 132, 154, 115, 185, 19, 36, 134, 214, 151, 235, 8, 169, 250, 145, 196, 133, 142, 7, 217, 103, 11, 94, 251, 33, 88, 250, 153, 70, 208, 133, 36, 118, 137, 105, 21, 124, 75, 107, 81, 254, 210, 31, 223, 172, 170, 230, 156, 237, 8, 137, 104, 119, 113, 42, 53, 106, 65, 247, 32, 142, 42, 245, 101, 111, 245, 190, 19 };
	}
}
