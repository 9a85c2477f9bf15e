/// <summary>
/// Exposes two label strings, read once from ResourceStrings2 when the class is first initialized.
/// </summary>
internal static class CryptoConstants
{
	public static readonly string PrimaryLabel = ResourceStrings2.PrimaryLabel;

	public static readonly string SecondaryLabel = ResourceStrings2.SecondaryLabel;
}
