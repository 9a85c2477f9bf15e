/// <summary>
/// Shared mutable static array.
/// </summary>
internal static class DefaultPadding
{
	public static byte[] DefaultPadding2;
}
