using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ns3;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds the settings store's: the store itself,
	/// window placement and the startup choices.
	/// </summary>
	internal static partial class EditorUtilities
	{
		private static DisplaySettings displaySettings;

		internal static DisplaySettings GetDisplaySettings()
		{
			return displaySettings ?? (displaySettings = DisplaySettings.Load(DisplaySettings.filePath));
		}

		/// <summary>
		/// Bounds never saved under the key come back empty, which callers take as "keep the default".
		/// </summary>
		internal static DisplaySettings.WindowBounds GetWindowBounds(string key, DisplaySettings settings)
		{
			DisplaySettings.WindowBounds bounds;
			return settings.windowPlacements.TryGetValue(key, out bounds) ? bounds : default(DisplaySettings.WindowBounds);
		}

		/// <summary>
		/// True when the point lies on one of the screens.
		/// </summary>
		internal static bool IsOnScreen(Point point)
		{
			foreach (Screen screen in Screen.AllScreens)
			{
				if (screen.Bounds.Contains(point))
				{
					return true;
				}
			}
			return false;
		}

		internal static DisplaySettings.DisplayMode GetDisplayMode(DisplaySettings settings)
		{
			return settings.displayMode_0;
		}

		internal static List<string> GetRecentFiles(DisplaySettings settings)
		{
			return settings.recentFiles;
		}

		internal static int GetStartupFlags(DisplaySettings settings)
		{
			return settings.startupFlags;
		}

		internal static bool GetFlagSetting(DisplaySettings settings)
		{
			return settings.bool_0;
		}

		internal static bool GetKeepRecentFiles(DisplaySettings settings)
		{
			return settings.keepRecentFiles;
		}

		internal static bool GetReopenLastFile(DisplaySettings settings)
		{
			return settings.reopenLastFile;
		}
	}
}
