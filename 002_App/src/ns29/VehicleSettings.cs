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
		internal static string filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Editor", "Vehicles.txt");

		internal readonly List<ControllerEntry> list_0 = new List<ControllerEntry>();

		internal List<ModelOption> vehicles = new List<ModelOption>();

		internal readonly Dictionary<uint, ushort> interfaceRevisions = new Dictionary<uint, ushort>();

		internal string readFolder;

		/// <summary>
		/// Chosen beside the display mode on the first start: use the mode in the suite's other programs too.
		/// </summary>
		internal bool shareMode;

		/// <summary>
		/// A missing file gives an empty store; a line that can't be read is skipped.
		/// </summary>
		internal static VehicleSettings Load(string path)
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
					settings.vehicles.Add(new ModelOption(parts[1]));
				}
				else if (parts.Length == 3 && parts[0] == "interface" && uint.TryParse(parts[1], out serial) && ushort.TryParse(parts[2], out revision))
				{
					settings.interfaceRevisions[serial] = revision;
				}
				else if (parts.Length == 2 && parts[0] == "readFolder")
				{
					settings.readFolder = parts[1];
				}
				else if (parts.Length == 2 && parts[0] == "shareMode")
				{
					settings.shareMode = parts[1] == "1";
				}
			}
			return settings;
		}

		internal void Save()
		{
			List<string> lines = new List<string>();
			foreach (ControllerEntry entry in this.list_0)
			{
				lines.Add("controller\t" + (int)entry.enum23_0 + "\t" + entry.string_0);
			}
			foreach (ModelOption vehicle in this.vehicles)
			{
				lines.Add("vehicle\t" + vehicle.vin);
			}
			foreach (KeyValuePair<uint, ushort> entry in this.interfaceRevisions)
			{
				lines.Add("interface\t" + entry.Key + "\t" + entry.Value);
			}
			if (this.readFolder != null)
			{
				lines.Add("readFolder\t" + this.readFolder);
			}
			lines.Add("shareMode\t" + (this.shareMode ? "1" : "0"));
			Directory.CreateDirectory(Path.GetDirectoryName(filePath));
			File.WriteAllLines(filePath, lines);
		}

		internal void SetShareMode(bool value)
		{
			this.shareMode = value;
			this.Save();
		}

		/// <summary>
		/// Takes the list of vehicles read and saves the store.
		/// </summary>
		internal void SetVehicles(IList<ModelOption> vehicles)
		{
			this.vehicles = new List<ModelOption>(vehicles);
			this.Save();
		}
	}
}
