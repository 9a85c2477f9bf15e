/// <summary>
/// Shared mutable static array.
/// </summary>
internal static class DefaultNonce
{
	public static byte[] DefaultNonce2;
}
