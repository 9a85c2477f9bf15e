internal sealed partial class AesTables : IStreamCodec
{
  static readonly byte[,] permutations;
  bool encrypting;
  int[] subKeys;
  int[] sBoxKeys;
  int keyLength;
  byte[] workingKey;

  /// <summary>
  /// Four lookup tables, indexed by byte value, each packing four bytes into one int.
  /// </summary>
  int[] mdsTable0 = new int[256];
  int[] mdsTable1 = new int[256];
  int[] mdsTable2 = new int[256];
  int[] mdsTable3 = new int[256];

  public AesTables()
  {
    int[] mulY, mulX;
    int i;
    int[] identity = new int[2];
    mulX = new int[2];
    mulY = new int[2];
    for (i = 0; i < 256; i++)
    {
      // Tables 0 and 2 draw on permutations row 1 and tables 1 and 3 on row 0; masking each
      // product to 0xFF keeps it within one byte so the shifts below don't overlap.
      int value = permutations[0, i] & 0xFF;
      identity[0] = value;
      mulX[0] = MultiplyX(value) & 0xFF;
      mulY[0] = MultiplyY(value) & 0xFF;
      value = permutations[1, i] & 0xFF;
      identity[1] = value;
      mulX[1] = MultiplyX(value) & 0xFF;
      mulY[1] = MultiplyY(value) & 0xFF;
      // Byte 0 is the lowest eight bits and byte 3 the highest.
      mdsTable0[i] = identity[1] | mulX[1] << 8 | mulY[1] << 16 | mulY[1] << 24;
      mdsTable1[i] = mulY[0] | mulY[0] << 8 | mulX[0] << 16 | identity[0] << 24;
      mdsTable2[i] = mulX[1] | mulY[1] << 8 | identity[1] << 16 | mulY[1] << 24;
      mdsTable3[i] = mulX[0] | identity[0] << 8 | mulY[0] << 16 | mulX[0] << 24;
    }
  }
}
