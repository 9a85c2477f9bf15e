/// <summary>
/// Holds one public static byte array, null until some code assigns it.
/// </summary>
internal static class PayloadBytes
{
	public static byte[] Data;
}
