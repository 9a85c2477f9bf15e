internal static class IdentifierConstants
{
    /// <summary>
    /// NextId is BaseId plus one.
    /// </summary>
    public static readonly int BaseId = 39527;

    public static readonly int NextId = 39528;
}
