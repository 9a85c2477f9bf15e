/// <summary>
/// Holds three static uint tables; only crcTable is reachable outside the class.
/// </summary>
internal sealed class CrcTables
{
	internal static readonly uint[] crcTable;

	private static readonly uint[] secondTable;

	private static readonly uint[] thirdTable;
}
