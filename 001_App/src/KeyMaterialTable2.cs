/*
 * Holds static byte tables keyed by int. The static constructor creates a 16-entry seed list,
 * three empty maps and a UTF-16 encoder, then registers one key with a 48-byte primary entry and a
 * 40-byte secondary entry.
 */
using System.Collections.Generic;
using System.Text;

internal static partial class KeyMaterialTable2
{
	private static readonly List<byte> seed;
	private static readonly Dictionary<int, byte[]> primaryEntries;
	private static readonly Dictionary<int, byte[]> secondaryEntries;
	private static readonly Dictionary<int, byte[]> resolvedEntries;
	private static readonly UnicodeEncoding encoding;

	static KeyMaterialTable2()
	{
		seed = new List<byte>(new byte[16]);
		primaryEntries = new Dictionary<int, byte[]>();
		secondaryEntries = new Dictionary<int, byte[]>();
		resolvedEntries = new Dictionary<int, byte[]>();
		encoding = new UnicodeEncoding();
		secondaryEntries[2118126912] = new byte[40];
		primaryEntries[2118126912] = new byte[48];
	}
}
