/*
 * Builds four 256-entry int lookup tables when constructed. Each table packs a permuted byte and
 * two values derived from it into one 32-bit word, with a different byte layout per table.
 */
using System.Runtime.CompilerServices;

internal sealed partial class CipherTables : BitStateBase
{
	public CipherTables()
	{
		// Each two-slot array holds one value per permutation row: the permuted byte, and its two
		// derived values.
		int[] array = new int[2];
		int[] array2 = new int[2];
		int[] array3 = new int[2];
		for (int i = 0; i < 256; i++)
		{
			// Masking with 255 keeps each value in 0..255, so shifting it by 8, 16 or 24 fills
			// exactly one byte lane.
			int num = CipherTables.permutations[0, i] & 255;
			array[0] = num;
			array2[0] = CipherTables.aayx(num) & 255;
			array3[0] = CipherTables.aayy(num) & 255;
			num = CipherTables.permutations[1, i] & 255;
			array[1] = num;
			array2[1] = CipherTables.aayx(num) & 255;
			array3[1] = CipherTables.aayy(num) & 255;
			// Tables 0 and 2 use row 1 and tables 1 and 3 use row 0, and each packs its bytes in a
			// different order. For example, byte 1 with derived values 2 and 3 gives table0 the
			// value 0x03030201, because the second derived value fills both top lanes.
			this.table0[i] = array[1] | array2[1] << 8 | array3[1] << 16 | array3[1] << 24;
			this.table1[i] = array3[0] | array3[0] << 8 | array2[0] << 16 | array[0] << 24;
			this.table2[i] = array2[1] | array3[1] << 8 | array[1] << 16 | array3[1] << 24;
			this.table3[i] = array2[0] | array[0] << 8 | array3[0] << 16 | array2[0] << 24;
		}
	}

	private static readonly byte[,] permutations;

	private bool initialized;

	private int[] table0 = new int[256];

	private int[] table1 = new int[256];

	private int[] table2 = new int[256];

	private int[] table3 = new int[256];

	private int[] keyWords;

	private int[] boxKeys;

	private int keyLength;

	private byte[] workBlock;
}
