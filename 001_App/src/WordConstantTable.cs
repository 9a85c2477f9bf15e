/// <summary>
/// Static tables that start null until something fills them.
/// </summary>
internal sealed class WordConstantTable
{
	internal static readonly uint[] RoundConstants;

	private static readonly uint[] secondaryConstants;

	private static readonly uint[] tertiaryConstants;
}
