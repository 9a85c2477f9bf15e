/// <summary>
/// Static holder for one cached integer that starts at -1.
/// </summary>
internal static class ProtocolConstants2 {
    private static int cachedValue = -1;
}
