using System.Windows.Forms;

/// <summary>
/// Application.IsDarkModeEnabled is a .NET 9 member; the .NET Framework has no dark mode, so it is
/// never enabled here.
/// </summary>
internal static class ApplicationDarkMode
{
    extension(Application)
    {
        public static bool IsDarkModeEnabled => false;
    }
}
