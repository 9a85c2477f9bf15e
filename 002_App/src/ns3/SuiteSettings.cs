using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ns27;
using ns60;

namespace ns3
{
	/// <summary>
	/// The settings the suite's programs share: the choice made beside the display mode on the
	/// first start, the registered controllers and the folder tunes read from a vehicle go to. It is
	/// read once from the settings file in the user's Documents folder, and every change is written
	/// back at once.
	/// </summary>
	internal sealed class SuiteSettings
	{
		/// <summary>
		/// The settings file. Tests point it elsewhere before the store is first read.
		/// </summary>
		internal static string string_0 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Suite", "Settings.txt");

		internal readonly List<ControllerEntry> list_0 = new List<ControllerEntry>();

		internal bool bool_0;

		internal string string_1;

		/// <summary>
		/// A missing file gives the defaults; a line that can't be read is skipped.
		/// </summary>
		internal static SuiteSettings smethod_0(string path)
		{
			SuiteSettings settings = new SuiteSettings();
			if (!File.Exists(path))
			{
				return settings;
			}
			foreach (string line in File.ReadAllLines(path))
			{
				string[] parts = line.Split('\t');
				switch (parts[0])
				{
				case "shareMode":
					if (parts.Length == 2)
					{
						settings.bool_0 = parts[1] == "1";
					}
					break;
				case "readFolder":
					if (parts.Length == 2)
					{
						settings.string_1 = parts[1];
					}
					break;
				case "controller":
					int kind;
					if (parts.Length == 3 && int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out kind))
					{
						settings.list_0.Add(new ControllerEntry((ItemKind)kind, parts[2]));
					}
					break;
				}
			}
			return settings;
		}

		private void Save()
		{
			List<string> lines = new List<string>
			{
				"shareMode\t" + (this.bool_0 ? "1" : "0")
			};
			if (!string.IsNullOrEmpty(this.string_1))
			{
				lines.Add("readFolder\t" + this.string_1);
			}
			foreach (ControllerEntry entry in this.list_0)
			{
				lines.Add("controller\t" + ((int)entry.enum23_0).ToString(CultureInfo.InvariantCulture) + "\t" + entry.string_0);
			}
			Directory.CreateDirectory(Path.GetDirectoryName(string_0));
			File.WriteAllLines(string_0, lines);
		}

		internal void method_0(bool value)
		{
			this.bool_0 = value;
			this.Save();
		}

		internal void method_2(string folder)
		{
			this.string_1 = folder;
			this.Save();
		}
	}
}
