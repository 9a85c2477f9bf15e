/// <summary>
/// Holds one public static byte array, null until some code assigns it.
/// </summary>
internal static class FooterBytes
{
	public static byte[] Data;
}
