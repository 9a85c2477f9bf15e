/// <summary>
/// Static byte arrays: three four-byte parts and four size values (10, 12, 16 and 24). Readonly
/// fixes only the array references, so their contents can still change.
/// </summary>
internal static class KeyMaterial2
{
	private static readonly byte[] firstKeyPart = new byte[4] { 0x00, 0x00, 0x00, 0x00 };

	private static readonly byte[] secondKeyPart = new byte[4] { 0x00, 0x00, 0x00, 0x00 };

	private static readonly byte[] thirdKeyPart = new byte[4] { 0x00, 0x00, 0x00, 0x00 };

	private static readonly byte[] keySizes = new byte[4] { 10, 12, 16, 24 };
}
