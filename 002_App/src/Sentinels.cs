/// <summary>
/// Both values start at -1.
/// </summary>
internal static class Sentinels {
	private static int firstValue = -1;
	private static int secondValue = -1;
}
