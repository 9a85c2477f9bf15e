/// <summary>
/// Static mask table, null until something fills it.
/// </summary>
internal static class BitMaskTable
{
	private static readonly ulong[] masks;
}
