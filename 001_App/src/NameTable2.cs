/// <summary>
/// Holds one static name, resolved through iyj.bymi.
/// </summary>
internal sealed class NameTable2 : RequestBase2
{
	private static readonly string[] names = new string[] { iyj.bymi(1308023618) };
}
