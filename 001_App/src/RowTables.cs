/*
 * Shared static state: a byte list, three int-keyed byte-array caches and a UTF-16 encoder.
 */
using System.Collections.Generic;
using System.Text;

internal static partial class RowTables
{
	private static readonly List<byte> bytes = new List<byte>();

	private static readonly Dictionary<int, byte[]> firstCache = new Dictionary<int, byte[]>();

	private static readonly Dictionary<int, byte[]> secondCache = new Dictionary<int, byte[]>();

	private static readonly Dictionary<int, byte[]> thirdCache = new Dictionary<int, byte[]>();

	/// <summary>
	/// Little-endian UTF-16; the mark flag only makes GetPreamble return FF FE, while GetBytes adds
	/// no mark.
	/// </summary>
	private static readonly UnicodeEncoding encoding = new UnicodeEncoding(bigEndian: false, byteOrderMark: true);
}
