/// <summary>
/// Shared mutable static array.
/// </summary>
internal static class DefaultIv
{
	public static byte[] DefaultIv2;
}
