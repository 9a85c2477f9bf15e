/// <summary>
/// Holds a shared default limit of 1000 that any code may reassign.
/// </summary>
internal static class Limits2
{
    public static int DefaultLimit = 1000;
}
