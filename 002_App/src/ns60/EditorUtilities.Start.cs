using ns3;
using ns29;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds the start's: the first-run mode dialog's values,
	/// the settings kept beside them and the program's name.
	/// </summary>
	internal static partial class EditorUtilities
	{
		/// <summary>
		/// The choice made beside the display mode on the first start.
		/// </summary>
		internal static bool GetShareMode(VehicleSettings settings)
		{
			return settings.shareMode;
		}

		internal static void SetDisplayModeChoice(ns11.Form3 form, DisplaySettings.DisplayMode mode)
		{
			form.ModeOneButton.Checked = mode == DisplaySettings.DisplayMode.const_1;
			form.ModeTwoButton.Checked = mode == DisplaySettings.DisplayMode.const_2;
		}

		internal static void SetShareModeChoice(ns11.Form3 form, bool value)
		{
			form.ShareModeCheckBox.Checked = value;
		}

		/// <summary>
		/// The mode whose button is checked; const_0 while neither is.
		/// </summary>
		internal static DisplaySettings.DisplayMode GetDisplayModeChoice(ns11.Form3 form)
		{
			if (form.ModeOneButton.Checked)
			{
				return DisplaySettings.DisplayMode.const_1;
			}
			return form.ModeTwoButton.Checked ? DisplaySettings.DisplayMode.const_2 : DisplaySettings.DisplayMode.const_0;
		}

		internal static bool GetShareModeChoice(ns11.Form3 form)
		{
			return form.ShareModeCheckBox.Checked;
		}
	}
}
