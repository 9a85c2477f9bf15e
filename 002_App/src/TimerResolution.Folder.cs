/// <summary>
/// The program's folder (missing from the tree, written from its callers): SystemInfo checks its
/// first character for a UNC path, the request cache is kept in it, and the program's data files
/// (the item database, the stored tables) stand in it.
/// </summary>
internal static partial class TimerResolution
{
    internal static string drck()
    {
        return ns60.EditorUtilities.GetProgramFolder();
    }

    internal static string GetDataFolder()
    {
        return ns60.EditorUtilities.GetProgramFolder();
    }

    /// <summary>
    /// The current resolution of the system timer in milliseconds, read from the kernel (which
    /// counts in 100 ns units), rounded up: 15.625 ms gives 16.
    /// </summary>
    internal static uint GetCurrent()
    {
        NtQueryTimerResolution(out uint minimum, out uint maximum, out uint current);
        return (current + 9999) / 10000;
    }

    [System.Runtime.InteropServices.DllImport("ntdll.dll")]
    private static extern int NtQueryTimerResolution(out uint minimum, out uint maximum, out uint current);
}
