using System.Windows.Forms;

internal static class ThemeColors
{
    /// <summary>
    /// Each colour is read once, when the class is first touched, so switching dark mode later does
    /// not change it until restart.
    /// </summary>
    internal static System.Drawing.Color ErrorBackColor = Application.IsDarkModeEnabled ? System.Drawing.Color.Brown : System.Drawing.Color.PaleVioletRed;

    internal static System.Drawing.Color WarningBackColor = Application.IsDarkModeEnabled ? System.Drawing.Color.DarkGoldenrod : System.Drawing.Color.LightGoldenrodYellow;

    internal static System.Drawing.Color InfoBackColor = Application.IsDarkModeEnabled ? System.Drawing.Color.SteelBlue : System.Drawing.Color.LightBlue;

    internal static System.Drawing.Color DisabledBackColor = Application.IsDarkModeEnabled ? System.Drawing.Color.FromArgb(25, 25, 25) : System.Drawing.Color.LightGray;

    /// <summary>
    /// Unlike the others this one follows the system window colour in both modes.
    /// </summary>
    internal static System.Drawing.Color DefaultBackColor = System.Drawing.SystemColors.Window;
}
