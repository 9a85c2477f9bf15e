/// <summary>
/// Holds one shared default limit of 1000, which any code can reassign.
/// </summary>
internal static class DefaultLimits4
{
    public static int DefaultLimit = 1000;
}
