/// <summary>
/// Tells names of a fixed form from free names in the item databases.
/// </summary>
internal static class NameClassifier
{
	/// <summary>
	/// True for a name written as a hexadecimal number ("0x" and hex digits), which, like a
	/// decimal one, only finds the entries of exactly that name.
	/// </summary>
	public static bool dijr(string name)
	{
		if (name == null || name.Length < 3 || !name.StartsWith("0x"))
		{
			return false;
		}
		for (int i = 2; i < name.Length; i++)
		{
			if (!System.Uri.IsHexDigit(name[i]))
			{
				return false;
			}
		}
		return true;
	}
}
