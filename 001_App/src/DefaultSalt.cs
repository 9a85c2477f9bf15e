/// <summary>
/// Shared mutable array; changes are visible to every user of DefaultSalt2.
/// </summary>
internal static class DefaultSalt
{
	public static byte[] DefaultSalt2;
}
