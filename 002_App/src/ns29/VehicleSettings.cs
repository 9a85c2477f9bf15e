using System;
using System.Collections.Generic;
using System.IO;
using ns27;
using ns60;

namespace ns29
{
	/// <summary>
	/// The vehicle settings store: the controllers the user has registered and the folder read
	/// tunes are saved in. Read once from its file in the user's Documents folder; every change is
	/// written back at once.
	/// </summary>
	internal sealed class VehicleSettings
	{
		/// <summary>
		/// The settings file. Tests point it elsewhere before the store is first read.
		/// </summary>
		internal static string string_0 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Editor", "Vehicles.txt");

		internal readonly List<ControllerEntry> list_0 = new List<ControllerEntry>();

		internal string string_1;

		/// <summary>
		/// A missing file gives an empty store; a line that can't be read is skipped.
		/// </summary>
		internal static VehicleSettings smethod_0(string path)
		{
			VehicleSettings settings = new VehicleSettings();
			if (!File.Exists(path))
			{
				return settings;
			}
			foreach (string line in File.ReadAllLines(path))
			{
				string[] parts = line.Split('\t');
				int kind;
				if (parts.Length == 3 && parts[0] == "controller" && int.TryParse(parts[1], out kind))
				{
					settings.list_0.Add(new ControllerEntry((ItemKind)kind, parts[2]));
				}
				else if (parts.Length == 2 && parts[0] == "readFolder")
				{
					settings.string_1 = parts[1];
				}
			}
			return settings;
		}

		internal void method_0()
		{
			List<string> lines = new List<string>();
			foreach (ControllerEntry entry in this.list_0)
			{
				lines.Add("controller\t" + (int)entry.enum23_0 + "\t" + entry.string_0);
			}
			if (this.string_1 != null)
			{
				lines.Add("readFolder\t" + this.string_1);
			}
			Directory.CreateDirectory(Path.GetDirectoryName(string_0));
			File.WriteAllLines(string_0, lines);
		}
	}
}
