/// <summary>
/// Public mutable static array; any caller can replace or alter the bytes every reader sees.
/// </summary>
internal static class DefaultKey
{
	public static byte[] DefaultKey2;
}
