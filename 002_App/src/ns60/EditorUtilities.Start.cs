using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ns3;
using ns27;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds the start's: the suite's settings store, the
	/// first-run mode dialog's values and the program's name.
	/// </summary>
	internal static partial class EditorUtilities
	{
		private static SuiteSettings suiteSettings;

		internal static SuiteSettings smethod_47()
		{
			return suiteSettings ?? (suiteSettings = SuiteSettings.smethod_0(SuiteSettings.string_0));
		}

		internal static bool smethod_1444(SuiteSettings settings)
		{
			return settings.bool_0;
		}

		/// <summary>
		/// The registered controllers; the list is the store's own.
		/// </summary>
		internal static IList<ControllerEntry> smethod_1676(SuiteSettings settings)
		{
			return settings.list_0;
		}

		/// <summary>
		/// The folder tunes read from a vehicle are saved in: the folder of the last one read, or
		/// the Documents folder before the first.
		/// </summary>
		internal static string smethod_1030(SuiteSettings settings)
		{
			return string.IsNullOrEmpty(settings.string_1) ? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) : settings.string_1;
		}

		internal static void smethod_1148(SuiteSettings settings, string folder)
		{
			settings.method_2(folder);
		}

		internal static void smethod_2135(ns11.Form3 form, DisplaySettings.DisplayMode mode)
		{
			form.ModeOneButton.Checked = mode == DisplaySettings.DisplayMode.const_1;
			form.ModeTwoButton.Checked = mode == DisplaySettings.DisplayMode.const_2;
		}

		internal static void smethod_1996(ns11.Form3 form, bool value)
		{
			form.ShareModeCheckBox.Checked = value;
		}

		/// <summary>
		/// The mode whose button is checked; const_0 while neither is.
		/// </summary>
		internal static DisplaySettings.DisplayMode smethod_2886(ns11.Form3 form)
		{
			if (form.ModeOneButton.Checked)
			{
				return DisplaySettings.DisplayMode.const_1;
			}
			return form.ModeTwoButton.Checked ? DisplaySettings.DisplayMode.const_2 : DisplaySettings.DisplayMode.const_0;
		}

		internal static bool smethod_178(ns11.Form3 form)
		{
			return form.ShareModeCheckBox.Checked;
		}

		internal static string GetApplicationName()
		{
			return Application.ProductName;
		}
	}
}
