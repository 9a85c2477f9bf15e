/*
 * Static lookup tables keyed by integer ids. The static constructor gives each of four ids a
 * 16-byte entry in keys and a 2-, 4- or 6-byte entry in tags; masterKey holds 16 bytes.
 */
using System.Collections.Generic;

static class KeyTable4
{
	static readonly List<byte> masterKey = new(new byte[16]);

	static readonly Dictionary<int, byte[]> keys = new();

	static readonly Dictionary<int, byte[]> tags = new();
	static readonly Dictionary<int, byte[]> cache = new();
	static readonly System.Text.UnicodeEncoding encoding = new();

	static KeyTable4()
	{
		tags[1983462320] = new byte[6];
		keys[1829193191] = new byte[16];
		keys[2081018407] = new byte[16];
		tags[562261792] = new byte[2];
		tags[1829193191] = new byte[2];
		tags[2081018407] = new byte[4];
		keys[562261792] = new byte[16];
		keys[1983462320] = new byte[16];
	}
}
