/*
 * Holds static byte tables keyed by integer ids, all filled once in the static constructor. Keys
 * and Salts are filled for the same five ids. Cache starts empty, MasterKey starts as a 16-entry
 * byte list, and TextEncoding is a shared UTF-16 encoder.
 */
using System.Collections.Generic;
using System.Text;
#nullable disable
internal static class DataTables
{
  private static readonly List<byte> MasterKey;
  private static readonly Dictionary<int, byte[]> Keys;
  private static readonly Dictionary<int, byte[]> Salts;
  private static readonly Dictionary<int, byte[]> Cache;
  private static readonly UnicodeEncoding TextEncoding;

  static DataTables()
  {
    // MasterKey is a List rather than an array, so its length can change; it starts with 16
    // entries.
    List<byte> byteList = new List<byte>(new byte[16]);
    DataTables.MasterKey = byteList;
    DataTables.Keys = new Dictionary<int, byte[]>();
    DataTables.Salts = new Dictionary<int, byte[]>();
    DataTables.Cache = new Dictionary<int, byte[]>();
    DataTables.TextEncoding = new UnicodeEncoding();
    // Each id that gets a salt also gets a 16-byte key; salt lengths differ by id (4, 6 or 14
    // bytes).
    DataTables.Salts[322331605] = new byte[4];
    DataTables.Keys[1821997355] = new byte[16];
    DataTables.Salts[1793354776] = new byte[14];
    DataTables.Salts[1000662794] = new byte[4];
    DataTables.Keys[1793354776] = new byte[16];
    DataTables.Salts[1826080407] = new byte[6];
    DataTables.Salts[1821997355] = new byte[6];
    DataTables.Keys[1000662794] = new byte[16];
    DataTables.Keys[1826080407] = new byte[16];
    DataTables.Keys[322331605] = new byte[16];
  }
}
