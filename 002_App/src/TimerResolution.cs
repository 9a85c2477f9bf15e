/// <summary>
/// The system timer's resolution range in milliseconds, as the multimedia timer reports it, and
/// the program's name and version.
/// </summary>
internal static partial class TimerResolution
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    private struct TimeCaps
    {
        public uint PeriodMin;
        public uint PeriodMax;
    }

    [System.Runtime.InteropServices.DllImport("winmm.dll")]
    private static extern uint timeGetDevCaps(ref TimeCaps caps, uint size);

    private static TimeCaps GetCaps() {
        TimeCaps caps = new TimeCaps();
        timeGetDevCaps(ref caps, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(TimeCaps)));
        return caps;
    }

    internal static uint GetMinimum() {
        return GetCaps().PeriodMin;
    }

    internal static uint GetMaximum() {
        return GetCaps().PeriodMax;
    }

    /// <summary>
    /// The program's name and version, as its assembly carries them.
    /// </summary>
    internal static string GetName() {
        return typeof(TimerResolution).Assembly.GetName().Name;
    }

    internal static string GetVersion() {
        return typeof(TimerResolution).Assembly.GetName().Version.ToString();
    }
}
