/// <summary>
/// Shared mutable static array.
/// </summary>
internal static class DefaultPayload
{
	public static byte[] DefaultPayload2;
}
