using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ns27;
using ns29;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds those of the screens that reach outside the
	/// program: export, reading a vehicle, the interface device, licences and sign-in.
	/// </summary>
	internal static partial class EditorUtilities
	{
		/// <summary>
		/// The arrays one after another in one array.
		/// </summary>
		internal static byte[] smethod_2840(byte[][] parts)
		{
			int length = 0;
			foreach (byte[] part in parts)
			{
				length += part.Length;
			}
			byte[] result = new byte[length];
			int offset = 0;
			foreach (byte[] part in parts)
			{
				Buffer.BlockCopy(part, 0, result, offset, part.Length);
				offset += part.Length;
			}
			return result;
		}

		internal static void smethod_2766(ns11.Form4 form)
		{
			form.StatusLabel = NewLabel(12, 12, 336, 20);
			form.ErrorLabel = NewLabel(12, 62, 336, 20);
			form.TranslationProgress = new ProgressBar();
			form.RunButton = NewButton("Retry", 182, 92, DialogResult.None);
			form.ActionButton = NewButton("Close", 268, 92, DialogResult.None);
			form.SuspendLayout();
			form.ErrorLabel.ForeColor = Color.Red;
			form.TranslationProgress.Location = new Point(12, 36);
			form.TranslationProgress.Size = new Size(336, 20);
			form.RunButton.Click += form.StartTranslation;
			form.ActionButton.Click += form.HandleActionClick;
			form.Controls.AddRange(new Control[] { form.StatusLabel, form.TranslationProgress, form.ErrorLabel, form.RunButton, form.ActionButton });
			SetDialogFrame(form, "Translate", 360, 130);
			form.ControlBox = false;
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		private static VehicleSettings vehicleSettings;

		/// <summary>
		/// The vehicle settings store, read on first use.
		/// </summary>
		internal static VehicleSettings smethod_47()
		{
			return vehicleSettings ?? (vehicleSettings = VehicleSettings.smethod_0(VehicleSettings.string_0));
		}

		/// <summary>
		/// The registered controllers.
		/// </summary>
		internal static IList<ControllerEntry> smethod_1676(VehicleSettings settings)
		{
			return settings.list_0;
		}

		/// <summary>
		/// True when every controller of the tune is registered (same hardware kind and serial).
		/// </summary>
		internal static bool smethod_847(DeviceList tune, IList<ControllerEntry> registered, string dataFolder)
		{
			foreach (Device device in tune.ilist_0)
			{
				if (!registered.Contains(new ControllerEntry(device.method_0(), device.method_4())))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Takes the edited controller list into the store and saves it.
		/// </summary>
		internal static void smethod_3059(IEnumerable<ControllerEntry> edited, VehicleSettings settings)
		{
			settings.list_0.Clear();
			settings.list_0.AddRange(edited);
			settings.method_0();
		}

		/// <summary>
		/// The controller's key in the archive: hardware kind and serial.
		/// </summary>
		internal static string smethod_1080(ControllerEntry entry)
		{
			return ((int)entry.enum23_0).ToString(System.Globalization.CultureInfo.InvariantCulture) + ":" + entry.string_0;
		}

		/// <summary>
		/// Writes the archive back to its file.
		/// </summary>
		internal static void smethod_701(ns50.ArchiveWriter archive)
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, DateTime> entry in archive.dictionary_0)
			{
				lines.Add(entry.Key + "\t" + entry.Value.Ticks.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
			System.IO.Directory.CreateDirectory(archive.string_0);
			System.IO.File.WriteAllLines(archive.method_0(), lines);
		}

		/// <summary>
		/// For each registered controller the archive knows, when the program first met it.
		/// </summary>
		internal static IDictionary<ControllerEntry, DateTime> smethod_645(IList<ControllerEntry> registered, string dataFolder)
		{
			ns50.ArchiveWriter archive = new ns50.ArchiveWriter(dataFolder);
			Dictionary<ControllerEntry, DateTime> result = new Dictionary<ControllerEntry, DateTime>();
			foreach (ControllerEntry entry in registered)
			{
				DateTime time;
				if (archive.dictionary_0.TryGetValue(smethod_1080(entry), out time))
				{
					result[entry] = time;
				}
			}
			return result;
		}
	}
}
