using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ns11;

namespace ns3
{
	/// <summary>
	/// The editor's settings store: window placement by key, the startup display mode, the startup
	/// flags and the recent files. It is read once from the settings file in the user's Documents
	/// folder, and every change is written back at once.
	/// </summary>
	internal sealed class DisplaySettings
	{
		internal enum DisplayMode
		{
			// No mode chosen yet: MainForm asks for one on its first start.
			const_0,
			const_1,
			const_2
		}

		internal struct WindowBounds
		{
			internal Point point_0;

			internal Size size_0;

			internal FormWindowState formWindowState_0;

			public WindowBounds(Point location, Size size)
			{
				this.point_0 = location;
				this.size_0 = size;
				this.formWindowState_0 = FormWindowState.Normal;
			}

			public WindowBounds(Point location, Size size, FormWindowState state) : this(location, size)
			{
				this.formWindowState_0 = state;
			}
		}

		/// <summary>
		/// The settings file. Tests point it elsewhere before the store is first read.
		/// </summary>
		internal static string string_0 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Editor", "Settings.txt");

		internal readonly Dictionary<string, WindowBounds> dictionary_0 = new Dictionary<string, WindowBounds>();

		internal readonly List<string> list_0 = new List<string>();

		/// <summary>
		/// The definition files the user-defined parameters window opened, newest first.
		/// </summary>
		internal readonly List<string> definitionFiles = new List<string>();

		internal DisplayMode displayMode_0;

		internal int int_0;

		internal bool bool_0;

		internal bool bool_1;

		internal bool bool_2;

		/// <summary>
		/// The tab the calibration details window (int_1) and the tune history window (int_2)
		/// last showed, and the code last picked for a tune (0 = none).
		/// </summary>
		internal int int_1;

		internal int int_2;

		internal ushort ushort_0;

		/// <summary>
		/// Where the navigator's splitter stood when it last closed (0 = not yet).
		/// </summary>
		internal int int_3;

		/// <summary>
		/// The ids of the favorite items, in the order they were added.
		/// </summary>
		internal readonly List<int> list_1 = new List<int>();

		/// <summary>
		/// The unit and decimals chosen for a table, by the table's id.
		/// </summary>
		internal readonly Dictionary<int, CalcResult> dictionary_1 = new Dictionary<int, CalcResult>();

		/// <summary>
		/// The unit chosen for a table's row axis (dictionary_2) and column axis (dictionary_3),
		/// and how its window last showed it (dictionary_4: view, decimals, rotation kind and the
		/// chart's two angles), by the table's id.
		/// </summary>
		internal readonly Dictionary<int, IAxisValue> dictionary_2 = new Dictionary<int, IAxisValue>();

		internal readonly Dictionary<int, IAxisValue> dictionary_3 = new Dictionary<int, IAxisValue>();

		internal readonly Dictionary<int, Tuple<int, int, int, int, int>> dictionary_4 = new Dictionary<int, Tuple<int, int, int, int, int>>();

		/// <summary>
		/// The virtual VE window's axes: rpm (list_3), manifold pressure in kPa (list_4) and
		/// the load as a pressure ratio (list_5).
		/// </summary>
		internal readonly List<decimal> list_3 = new List<decimal>();

		/// <summary>
		/// The unit and decimals chosen for the virtual torque tables (none: the default).
		/// </summary>
		internal CalcResult? calcResult_0;

		internal readonly List<decimal> list_4 = new List<decimal>();

		internal readonly List<decimal> list_5 = new List<decimal>();

		/// <summary>
		/// A missing or unreadable file gives the defaults; a line that can't be read is skipped.
		/// </summary>
		internal static DisplaySettings smethod_0(string path)
		{
			DisplaySettings settings = new DisplaySettings();
			if (!File.Exists(path))
			{
				return settings;
			}
			foreach (string line in File.ReadAllLines(path))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 2)
				{
					continue;
				}
				string value = parts[1];
				switch (parts[0])
				{
				case "mode":
					settings.displayMode_0 = (DisplayMode)ParseInt(value);
					break;
				case "flags":
					settings.int_0 = ParseInt(value);
					break;
				case "flag":
					settings.bool_0 = value == "1";
					break;
				case "keepRecent":
					settings.bool_1 = value == "1";
					break;
				case "reopenLast":
					settings.bool_2 = value == "1";
					break;
				case "detailsTab":
					settings.int_1 = ParseInt(value);
					break;
				case "historyTab":
					settings.int_2 = ParseInt(value);
					break;
				case "navigatorSplit":
					settings.int_3 = ParseInt(value);
					break;
				case "code":
					settings.ushort_0 = (ushort)ParseInt(value);
					break;
				case "rpmAxis":
				case "pressureAxis":
				case "ratioAxis":
					List<decimal> axis = parts[0] == "rpmAxis" ? settings.list_3 : (parts[0] == "pressureAxis" ? settings.list_4 : settings.list_5);
					foreach (string number in value.Split(' '))
					{
						decimal entry;
						if (decimal.TryParse(number, NumberStyles.Number, CultureInfo.InvariantCulture, out entry))
						{
							axis.Add(entry);
						}
					}
					break;
				case "favorite":
					settings.list_1.Add(ParseInt(value));
					break;
				case "recent":
					settings.list_0.Add(value);
					break;
				case "definition":
					settings.definitionFiles.Add(value);
					break;
				default:
					if (parts[0] == "torqueUnit" && value.LastIndexOf(',') > 0)
					{
						settings.calcResult_0 = new CalcResult(ns60.EditorUtilities.GetUnitBySymbol(value.Substring(0, value.LastIndexOf(','))), (byte)ParseInt(value.Substring(value.LastIndexOf(',') + 1)));
					}
					if (parts[0].StartsWith("unit:"))
					{
						int comma = value.LastIndexOf(',');
						if (comma > 0)
						{
							settings.dictionary_1[ParseInt(parts[0].Substring(5))] = new CalcResult(ns60.EditorUtilities.GetUnitBySymbol(value.Substring(0, comma)), (byte)ParseInt(value.Substring(comma + 1)));
						}
					}
					if (parts[0].StartsWith("rowUnit:"))
					{
						settings.dictionary_2[ParseInt(parts[0].Substring(8))] = ns60.EditorUtilities.GetUnitBySymbol(value);
					}
					if (parts[0].StartsWith("columnUnit:"))
					{
						settings.dictionary_3[ParseInt(parts[0].Substring(11))] = ns60.EditorUtilities.GetUnitBySymbol(value);
					}
					if (parts[0].StartsWith("view:"))
					{
						string[] view = value.Split(',');
						if (view.Length == 5)
						{
							settings.dictionary_4[ParseInt(parts[0].Substring(5))] = new Tuple<int, int, int, int, int>(ParseInt(view[0]), ParseInt(view[1]), ParseInt(view[2]), ParseInt(view[3]), ParseInt(view[4]));
						}
					}
					if (parts[0].StartsWith("bounds:"))
					{
						string[] numbers = value.Split(',');
						if (numbers.Length == 5)
						{
							settings.dictionary_0[parts[0].Substring(7)] = new WindowBounds(new Point(ParseInt(numbers[0]), ParseInt(numbers[1])), new Size(ParseInt(numbers[2]), ParseInt(numbers[3])), (FormWindowState)ParseInt(numbers[4]));
						}
					}
					break;
				}
			}
			return settings;
		}

		private static int ParseInt(string text)
		{
			int value;
			return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		internal void method_0()
		{
			List<string> lines = new List<string>
			{
				"mode\t" + ((int)this.displayMode_0).ToString(CultureInfo.InvariantCulture),
				"flags\t" + this.int_0.ToString(CultureInfo.InvariantCulture),
				"flag\t" + (this.bool_0 ? "1" : "0"),
				"keepRecent\t" + (this.bool_1 ? "1" : "0"),
				"reopenLast\t" + (this.bool_2 ? "1" : "0"),
				"detailsTab\t" + this.int_1.ToString(CultureInfo.InvariantCulture),
				"historyTab\t" + this.int_2.ToString(CultureInfo.InvariantCulture),
				"code\t" + this.ushort_0.ToString(CultureInfo.InvariantCulture),
				"navigatorSplit\t" + this.int_3.ToString(CultureInfo.InvariantCulture)
			};
			string[] axisNames = { "rpmAxis", "pressureAxis", "ratioAxis" };
			List<decimal>[] axes = { this.list_3, this.list_4, this.list_5 };
			for (int i = 0; i < axes.Length; i++)
			{
				if (axes[i].Count != 0)
				{
					lines.Add(axisNames[i] + "\t" + string.Join(" ", axes[i].ConvertAll(v => v.ToString(CultureInfo.InvariantCulture))));
				}
			}
			foreach (int id in this.list_1)
			{
				lines.Add("favorite\t" + id.ToString(CultureInfo.InvariantCulture));
			}
			foreach (string file in this.list_0)
			{
				lines.Add("recent\t" + file);
			}
			foreach (string file in this.definitionFiles)
			{
				lines.Add("definition\t" + file);
			}
			if (this.calcResult_0.HasValue)
			{
				lines.Add("torqueUnit\t" + this.calcResult_0.Value.method_0().imethod_3() + "," + this.calcResult_0.Value.byte_0.ToString(CultureInfo.InvariantCulture));
			}
			foreach (KeyValuePair<int, CalcResult> entry in this.dictionary_1)
			{
				lines.Add(string.Format(CultureInfo.InvariantCulture, "unit:{0}\t{1},{2}", entry.Key, entry.Value.method_0().imethod_3(), entry.Value.byte_0));
			}
			foreach (KeyValuePair<int, IAxisValue> entry in this.dictionary_2)
			{
				lines.Add(string.Format(CultureInfo.InvariantCulture, "rowUnit:{0}\t{1}", entry.Key, entry.Value.imethod_3()));
			}
			foreach (KeyValuePair<int, IAxisValue> entry in this.dictionary_3)
			{
				lines.Add(string.Format(CultureInfo.InvariantCulture, "columnUnit:{0}\t{1}", entry.Key, entry.Value.imethod_3()));
			}
			foreach (KeyValuePair<int, Tuple<int, int, int, int, int>> entry in this.dictionary_4)
			{
				Tuple<int, int, int, int, int> view = entry.Value;
				lines.Add(string.Format(CultureInfo.InvariantCulture, "view:{0}\t{1},{2},{3},{4},{5}", entry.Key, view.Item1, view.Item2, view.Item3, view.Item4, view.Item5));
			}
			foreach (KeyValuePair<string, WindowBounds> entry in this.dictionary_0)
			{
				WindowBounds bounds = entry.Value;
				lines.Add(string.Format(CultureInfo.InvariantCulture, "bounds:{0}\t{1},{2},{3},{4},{5}", entry.Key, bounds.point_0.X, bounds.point_0.Y, bounds.size_0.Width, bounds.size_0.Height, (int)bounds.formWindowState_0));
			}
			Directory.CreateDirectory(Path.GetDirectoryName(string_0));
			File.WriteAllLines(string_0, lines);
		}

		internal void method_1(string key, WindowBounds bounds)
		{
			this.dictionary_0[key] = bounds;
			this.method_0();
		}

		internal void method_5(int index)
		{
			this.int_1 = index;
			this.method_0();
		}

		internal void method_6(int index)
		{
			this.int_2 = index;
			this.method_0();
		}

		internal void method_7(int distance)
		{
			this.int_3 = distance;
			this.method_0();
		}

		internal void method_9(ushort code)
		{
			this.ushort_0 = code;
			this.method_0();
		}

		/// <summary>
		/// The unit and decimals chosen for the table; false when none was.
		/// </summary>
		internal bool method_16(int id, out CalcResult result)
		{
			return this.dictionary_1.TryGetValue(id, out result);
		}

		internal void method_17(int id, CalcResult result)
		{
			this.dictionary_1[id] = result;
			this.method_0();
		}

		internal void method_18(int id)
		{
			this.dictionary_1.Remove(id);
			this.method_0();
		}

		/// <summary>
		/// The unit chosen for the table's row axis, kept (method_20) or dropped (method_21).
		/// </summary>
		internal void method_20(int id, IAxisValue unit)
		{
			this.dictionary_2[id] = unit;
			this.method_0();
		}

		internal void method_21(int id)
		{
			this.dictionary_2.Remove(id);
			this.method_0();
		}

		/// <summary>
		/// The unit chosen for the table's column axis, kept (method_23) or dropped (method_24).
		/// </summary>
		internal void method_23(int id, IAxisValue unit)
		{
			this.dictionary_3[id] = unit;
			this.method_0();
		}

		internal void method_24(int id)
		{
			this.dictionary_3.Remove(id);
			this.method_0();
		}

		/// <summary>
		/// How the table's window last showed it; all zero when it never closed.
		/// </summary>
		internal Tuple<int, int, int, int, int> method_25(int id)
		{
			Tuple<int, int, int, int, int> view;
			return this.dictionary_4.TryGetValue(id, out view) ? view : new Tuple<int, int, int, int, int>(0, 0, 0, 0, 0);
		}

		internal void method_26(int id, int view, int decimals, int rotation, double rotationX, double rotationZ)
		{
			this.dictionary_4[id] = new Tuple<int, int, int, int, int>(view, decimals, rotation, (int)Math.Round(rotationX), (int)Math.Round(rotationZ));
			this.method_0();
		}

		/// <summary>
		/// Keeps the list as the favorites.
		/// </summary>
		internal void method_27(IList<int> ids)
		{
			List<int> kept = new List<int>(ids);
			this.list_1.Clear();
			this.list_1.AddRange(kept);
			this.method_0();
		}

		internal void method_10(IList<decimal> values)
		{
			this.list_3.Clear();
			this.list_3.AddRange(values);
			this.method_0();
		}

		internal void method_11(IList<decimal> values)
		{
			this.list_4.Clear();
			this.list_4.AddRange(values);
			this.method_0();
		}

		internal void method_12(IList<decimal> values)
		{
			this.list_5.Clear();
			this.list_5.AddRange(values);
			this.method_0();
		}

		internal void method_13(CalcResult result)
		{
			this.calcResult_0 = result;
			this.method_0();
		}

		internal void method_14(DisplayMode mode)
		{
			this.displayMode_0 = mode;
			this.method_0();
		}

		internal void method_15(bool value)
		{
			this.bool_0 = value;
			this.method_0();
		}
	}
}
