using System;
using System.Collections.Generic;
using System.IO;
using ns27;
using ns60;

namespace ns29
{
	/// <summary>
	/// The vehicle settings store: the controllers the user has registered, the vehicles read (by
	/// VIN), the interfaces met (serial and hardware revision) and the folder read tunes are saved in. Read once from its file in the user's Documents folder; every change is
	/// written back at once.
	/// </summary>
	internal sealed class VehicleSettings
	{
		/// <summary>
		/// The settings file. Tests point it elsewhere before the store is first read.
		/// </summary>
		internal static string string_0 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Editor", "Vehicles.txt");

		internal readonly List<ControllerEntry> list_0 = new List<ControllerEntry>();

		internal List<ModelOption> list_1 = new List<ModelOption>();

		internal readonly Dictionary<uint, ushort> dictionary_0 = new Dictionary<uint, ushort>();

		internal string string_1;

		/// <summary>
		/// Chosen beside the display mode on the first start: use the mode in the suite's other programs too.
		/// </summary>
		internal bool bool_0;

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
				uint serial;
				ushort revision;
				if (parts.Length == 3 && parts[0] == "controller" && int.TryParse(parts[1], out kind))
				{
					settings.list_0.Add(new ControllerEntry((ItemKind)kind, parts[2]));
				}
				else if (parts.Length == 2 && parts[0] == "vehicle")
				{
					settings.list_1.Add(new ModelOption(parts[1]));
				}
				else if (parts.Length == 3 && parts[0] == "interface" && uint.TryParse(parts[1], out serial) && ushort.TryParse(parts[2], out revision))
				{
					settings.dictionary_0[serial] = revision;
				}
				else if (parts.Length == 2 && parts[0] == "readFolder")
				{
					settings.string_1 = parts[1];
				}
				else if (parts.Length == 2 && parts[0] == "shareMode")
				{
					settings.bool_0 = parts[1] == "1";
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
			foreach (ModelOption vehicle in this.list_1)
			{
				lines.Add("vehicle\t" + vehicle.string_0);
			}
			foreach (KeyValuePair<uint, ushort> entry in this.dictionary_0)
			{
				lines.Add("interface\t" + entry.Key + "\t" + entry.Value);
			}
			if (this.string_1 != null)
			{
				lines.Add("readFolder\t" + this.string_1);
			}
			lines.Add("shareMode\t" + (this.bool_0 ? "1" : "0"));
			Directory.CreateDirectory(Path.GetDirectoryName(string_0));
			File.WriteAllLines(string_0, lines);
		}

		internal void method_0(bool value)
		{
			this.bool_0 = value;
			this.method_0();
		}

		/// <summary>
		/// Takes the list of vehicles read and saves the store.
		/// </summary>
		internal void method_1(IList<ModelOption> vehicles)
		{
			this.list_1 = new List<ModelOption>(vehicles);
			this.method_0();
		}
	}
}
