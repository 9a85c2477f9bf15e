/// <summary>
/// Builds three 256-entry tables for a 24-bit CRC once per type. table0 sets each power-of-two
/// index by shifting, XORs the generator in when bit 23 carries out, and fills the other indexes
/// with XOR combinations. table1 and table2 push each entry one and two more bytes through table0.
/// The register starts at 0xB704CE.
/// </summary>
internal sealed class CrcTables2
{
	private static readonly int[] Table0;

	private static readonly int[] Table1;

	private static readonly int[] Table2;

	private int _crc = 0xB704CE;

	static CrcTables2()
	{
		int[] table0 = new int[256];
		int[] table1 = new int[256];
		int[] table2 = new int[256];
		int value = 0x800000;
		for (int bit = 1; bit < 256; bit <<= 1)
		{
			int carry = (value << 8 >> 31) & 0x1864CFB;
			value = (value << 1) ^ carry;
			for (int i = 0; i < bit; i++)
			{
				table0[bit + i] = value ^ table0[i];
			}
		}
		for (int i = 1; i < 256; i++)
		{
			int entry = table0[i];
			int next1 = ((entry & 0xFFFF) << 8) ^ table0[(entry >> 16) & 0xFF];
			int next2 = ((next1 & 0xFFFF) << 8) ^ table0[(next1 >> 16) & 0xFF];
			table1[i] = next1;
			table2[i] = next2;
		}
		Table0 = table0;
		Table1 = table1;
		Table2 = table2;
	}
}
