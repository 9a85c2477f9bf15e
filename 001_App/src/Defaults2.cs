/// <summary>
/// Holds a shared default limit of 100 that any code may reassign.
/// </summary>
internal static class Defaults2 {
    public static int DefaultLimit = 100;
}
