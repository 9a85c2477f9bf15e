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
			internal Point location;

			internal Size size;

			internal FormWindowState formWindowState_0;

			public WindowBounds(Point location, Size size)
			{
				this.location = location;
				this.size = size;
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
		internal static string filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Editor", "Settings.txt");

		internal readonly Dictionary<string, WindowBounds> windowPlacements = new Dictionary<string, WindowBounds>();

		internal readonly List<string> recentFiles = new List<string>();

		/// <summary>
		/// The definition files the user-defined parameters window opened, newest first.
		/// </summary>
		internal readonly List<string> definitionFiles = new List<string>();

		internal DisplayMode displayMode_0;

		internal int startupFlags;

		internal bool bool_0;

		internal bool keepRecentFiles;

		internal bool reopenLastFile;

		/// <summary>
		/// The tab the calibration details window (calibrationDetailsTab) and the tune history window (tuneHistoryTab)
		/// last showed, and the code last picked for a tune (0 = none).
		/// </summary>
		internal int calibrationDetailsTab;

		internal int tuneHistoryTab;

		internal ushort ushort_0;

		/// <summary>
		/// Where the navigator's splitter stood when it last closed (0 = not yet).
		/// </summary>
		internal int navigatorSplitterDistance;

		/// <summary>
		/// The ids of the favorite items, in the order they were added.
		/// </summary>
		internal readonly List<int> favorites = new List<int>();

		/// <summary>
		/// The unit and decimals chosen for a table, by the table's id.
		/// </summary>
		internal readonly Dictionary<int, CalcResult> tableUnits = new Dictionary<int, CalcResult>();

		/// <summary>
		/// The unit chosen for a table's row axis (rowAxisUnits) and column axis (columnAxisUnits),
		/// and how its window last showed it (tableViews: view, decimals, rotation kind and the
		/// chart's two angles), by the table's id.
		/// </summary>
		internal readonly Dictionary<int, IAxisValue> rowAxisUnits = new Dictionary<int, IAxisValue>();

		internal readonly Dictionary<int, IAxisValue> columnAxisUnits = new Dictionary<int, IAxisValue>();

		internal readonly Dictionary<int, Tuple<int, int, int, int, int>> tableViews = new Dictionary<int, Tuple<int, int, int, int, int>>();

		/// <summary>
		/// The virtual VE window's axes: rpm (veRpmAxis), manifold pressure in kPa (vePressureAxis) and
		/// the load as a pressure ratio (veRatioAxis).
		/// </summary>
		internal readonly List<decimal> veRpmAxis = new List<decimal>();

		/// <summary>
		/// The unit and decimals chosen for the virtual torque tables (none: the default).
		/// </summary>
		internal CalcResult? calcResult_0;

		internal readonly List<decimal> vePressureAxis = new List<decimal>();

		internal readonly List<decimal> veRatioAxis = new List<decimal>();

		/// <summary>
		/// A missing or unreadable file gives the defaults; a line that can't be read is skipped.
		/// </summary>
		internal static DisplaySettings Load(string path)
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
					settings.startupFlags = ParseInt(value);
					break;
				case "flag":
					settings.bool_0 = value == "1";
					break;
				case "keepRecent":
					settings.keepRecentFiles = value == "1";
					break;
				case "reopenLast":
					settings.reopenLastFile = value == "1";
					break;
				case "detailsTab":
					settings.calibrationDetailsTab = ParseInt(value);
					break;
				case "historyTab":
					settings.tuneHistoryTab = ParseInt(value);
					break;
				case "navigatorSplit":
					settings.navigatorSplitterDistance = ParseInt(value);
					break;
				case "code":
					settings.ushort_0 = (ushort)ParseInt(value);
					break;
				case "rpmAxis":
				case "pressureAxis":
				case "ratioAxis":
					List<decimal> axis = parts[0] == "rpmAxis" ? settings.veRpmAxis : (parts[0] == "pressureAxis" ? settings.vePressureAxis : settings.veRatioAxis);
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
					settings.favorites.Add(ParseInt(value));
					break;
				case "recent":
					settings.recentFiles.Add(value);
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
							settings.tableUnits[ParseInt(parts[0].Substring(5))] = new CalcResult(ns60.EditorUtilities.GetUnitBySymbol(value.Substring(0, comma)), (byte)ParseInt(value.Substring(comma + 1)));
						}
					}
					if (parts[0].StartsWith("rowUnit:"))
					{
						settings.rowAxisUnits[ParseInt(parts[0].Substring(8))] = ns60.EditorUtilities.GetUnitBySymbol(value);
					}
					if (parts[0].StartsWith("columnUnit:"))
					{
						settings.columnAxisUnits[ParseInt(parts[0].Substring(11))] = ns60.EditorUtilities.GetUnitBySymbol(value);
					}
					if (parts[0].StartsWith("view:"))
					{
						string[] view = value.Split(',');
						if (view.Length == 5)
						{
							settings.tableViews[ParseInt(parts[0].Substring(5))] = new Tuple<int, int, int, int, int>(ParseInt(view[0]), ParseInt(view[1]), ParseInt(view[2]), ParseInt(view[3]), ParseInt(view[4]));
						}
					}
					if (parts[0].StartsWith("bounds:"))
					{
						string[] numbers = value.Split(',');
						if (numbers.Length == 5)
						{
							settings.windowPlacements[parts[0].Substring(7)] = new WindowBounds(new Point(ParseInt(numbers[0]), ParseInt(numbers[1])), new Size(ParseInt(numbers[2]), ParseInt(numbers[3])), (FormWindowState)ParseInt(numbers[4]));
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

		internal void Save()
		{
			List<string> lines = new List<string>
			{
				"mode\t" + ((int)this.displayMode_0).ToString(CultureInfo.InvariantCulture),
				"flags\t" + this.startupFlags.ToString(CultureInfo.InvariantCulture),
				"flag\t" + (this.bool_0 ? "1" : "0"),
				"keepRecent\t" + (this.keepRecentFiles ? "1" : "0"),
				"reopenLast\t" + (this.reopenLastFile ? "1" : "0"),
				"detailsTab\t" + this.calibrationDetailsTab.ToString(CultureInfo.InvariantCulture),
				"historyTab\t" + this.tuneHistoryTab.ToString(CultureInfo.InvariantCulture),
				"code\t" + this.ushort_0.ToString(CultureInfo.InvariantCulture),
				"navigatorSplit\t" + this.navigatorSplitterDistance.ToString(CultureInfo.InvariantCulture)
			};
			string[] axisNames = { "rpmAxis", "pressureAxis", "ratioAxis" };
			List<decimal>[] axes = { this.veRpmAxis, this.vePressureAxis, this.veRatioAxis };
			for (int i = 0; i < axes.Length; i++)
			{
				if (axes[i].Count != 0)
				{
					lines.Add(axisNames[i] + "\t" + string.Join(" ", axes[i].ConvertAll(v => v.ToString(CultureInfo.InvariantCulture))));
				}
			}
			foreach (int id in this.favorites)
			{
				lines.Add("favorite\t" + id.ToString(CultureInfo.InvariantCulture));
			}
			foreach (string file in this.recentFiles)
			{
				lines.Add("recent\t" + file);
			}
			foreach (string file in this.definitionFiles)
			{
				lines.Add("definition\t" + file);
			}
			if (this.calcResult_0.HasValue)
			{
				lines.Add("torqueUnit\t" + this.calcResult_0.Value.GetUnit().GetSymbol() + "," + this.calcResult_0.Value.decimals.ToString(CultureInfo.InvariantCulture));
			}
			foreach (KeyValuePair<int, CalcResult> entry in this.tableUnits)
			{
				lines.Add(string.Format(CultureInfo.InvariantCulture, "unit:{0}\t{1},{2}", entry.Key, entry.Value.GetUnit().GetSymbol(), entry.Value.decimals));
			}
			foreach (KeyValuePair<int, IAxisValue> entry in this.rowAxisUnits)
			{
				lines.Add(string.Format(CultureInfo.InvariantCulture, "rowUnit:{0}\t{1}", entry.Key, entry.Value.GetSymbol()));
			}
			foreach (KeyValuePair<int, IAxisValue> entry in this.columnAxisUnits)
			{
				lines.Add(string.Format(CultureInfo.InvariantCulture, "columnUnit:{0}\t{1}", entry.Key, entry.Value.GetSymbol()));
			}
			foreach (KeyValuePair<int, Tuple<int, int, int, int, int>> entry in this.tableViews)
			{
				Tuple<int, int, int, int, int> view = entry.Value;
				lines.Add(string.Format(CultureInfo.InvariantCulture, "view:{0}\t{1},{2},{3},{4},{5}", entry.Key, view.Item1, view.Item2, view.Item3, view.Item4, view.Item5));
			}
			foreach (KeyValuePair<string, WindowBounds> entry in this.windowPlacements)
			{
				WindowBounds bounds = entry.Value;
				lines.Add(string.Format(CultureInfo.InvariantCulture, "bounds:{0}\t{1},{2},{3},{4},{5}", entry.Key, bounds.location.X, bounds.location.Y, bounds.size.Width, bounds.size.Height, (int)bounds.formWindowState_0));
			}
			Directory.CreateDirectory(Path.GetDirectoryName(filePath));
			File.WriteAllLines(filePath, lines);
		}

		internal void SetWindowBounds(string key, WindowBounds bounds)
		{
			this.windowPlacements[key] = bounds;
			this.Save();
		}

		internal void SetCalibrationDetailsTab(int index)
		{
			this.calibrationDetailsTab = index;
			this.Save();
		}

		internal void SetTuneHistoryTab(int index)
		{
			this.tuneHistoryTab = index;
			this.Save();
		}

		internal void SetNavigatorSplitterDistance(int distance)
		{
			this.navigatorSplitterDistance = distance;
			this.Save();
		}

		internal void method_9(ushort code)
		{
			this.ushort_0 = code;
			this.Save();
		}

		/// <summary>
		/// The unit and decimals chosen for the table; false when none was.
		/// </summary>
		internal bool TryGetTableUnit(int id, out CalcResult result)
		{
			return this.tableUnits.TryGetValue(id, out result);
		}

		internal void SetTableUnit(int id, CalcResult result)
		{
			this.tableUnits[id] = result;
			this.Save();
		}

		internal void RemoveTableUnit(int id)
		{
			this.tableUnits.Remove(id);
			this.Save();
		}

		/// <summary>
		/// The unit chosen for the table's row axis, kept (SetRowAxisUnit) or dropped (RemoveRowAxisUnit).
		/// </summary>
		internal void SetRowAxisUnit(int id, IAxisValue unit)
		{
			this.rowAxisUnits[id] = unit;
			this.Save();
		}

		internal void RemoveRowAxisUnit(int id)
		{
			this.rowAxisUnits.Remove(id);
			this.Save();
		}

		/// <summary>
		/// The unit chosen for the table's column axis, kept (SetColumnAxisUnit) or dropped (RemoveColumnAxisUnit).
		/// </summary>
		internal void SetColumnAxisUnit(int id, IAxisValue unit)
		{
			this.columnAxisUnits[id] = unit;
			this.Save();
		}

		internal void RemoveColumnAxisUnit(int id)
		{
			this.columnAxisUnits.Remove(id);
			this.Save();
		}

		/// <summary>
		/// How the table's window last showed it; all zero when it never closed.
		/// </summary>
		internal Tuple<int, int, int, int, int> GetTableView(int id)
		{
			Tuple<int, int, int, int, int> view;
			return this.tableViews.TryGetValue(id, out view) ? view : new Tuple<int, int, int, int, int>(0, 0, 0, 0, 0);
		}

		internal void SetTableView(int id, int view, int decimals, int rotation, double rotationX, double rotationZ)
		{
			this.tableViews[id] = new Tuple<int, int, int, int, int>(view, decimals, rotation, (int)Math.Round(rotationX), (int)Math.Round(rotationZ));
			this.Save();
		}

		/// <summary>
		/// Keeps the list as the favorites.
		/// </summary>
		internal void SetFavorites(IList<int> ids)
		{
			List<int> kept = new List<int>(ids);
			this.favorites.Clear();
			this.favorites.AddRange(kept);
			this.Save();
		}

		internal void SetVeRpmAxis(IList<decimal> values)
		{
			this.veRpmAxis.Clear();
			this.veRpmAxis.AddRange(values);
			this.Save();
		}

		internal void SetVePressureAxis(IList<decimal> values)
		{
			this.vePressureAxis.Clear();
			this.vePressureAxis.AddRange(values);
			this.Save();
		}

		internal void SetVeRatioAxis(IList<decimal> values)
		{
			this.veRatioAxis.Clear();
			this.veRatioAxis.AddRange(values);
			this.Save();
		}

		internal void SetTorqueUnit(CalcResult result)
		{
			this.calcResult_0 = result;
			this.Save();
		}

		internal void SetDisplayMode(DisplayMode mode)
		{
			this.displayMode_0 = mode;
			this.Save();
		}

		internal void method_15(bool value)
		{
			this.bool_0 = value;
			this.Save();
		}
	}
}
