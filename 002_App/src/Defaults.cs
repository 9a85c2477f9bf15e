/// <summary>
/// Holds a mutable, process-wide item limit that starts at 1000; code in the assembly can change it
/// at run time.
/// </summary>
internal static class Defaults {
    public static int MaxItems = 1000;
}
