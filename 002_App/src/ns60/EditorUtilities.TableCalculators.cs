using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Chart3D;
using C1.Win.C1FlexGrid;
using ns11;
using ns15;
using ns3;
using ns45;
using ns63;
using ns9;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds the table calculators': the table view's
	/// (Control2) tools, reading and writing a calculator's tables in the tune, the formulas and
	/// the calculator windows' layouts.
	/// </summary>
	internal static partial class EditorUtilities
	{
		// ---- the table view's tools ----

		/// <summary>
		/// The chart beside the grid: shown when one of the first three view buttons is on.
		/// </summary>
		internal static void UpdateChartVisibility(Control2 control, bool first, bool second, bool third, bool labels, bool lines, bool rotated)
		{
			control.c1Chart3D_0.Visible = first || second || third;
			control.c1Chart3D_0.Dock = DockStyle.Bottom;
			control.c1Chart3D_0.Height = control.Height / 2;
		}

		/// <summary>
		/// Whether the row axis and the column axis may be edited.
		/// </summary>
		internal static void SetAxesEditable(Control2 control, bool rows, bool columns)
		{
			control.rowAxisEditable = rows;
			control.columnAxisEditable = columns;
		}

		/// <summary>
		/// Hooks the owner's edit check and its unit choice: the grid's menu offers the units of
		/// the values' quantity, and picking one runs selectUnit. The axis unit handlers are
		/// taken for the axes' menus when the owner has them.
		/// </summary>
		internal static void AttachEditHandlers(Func<bool> editable, Action<IAxisValue> selectUnit, Control2 control, Action<IAxisValue> selectColumnUnit, Action<IAxisValue> selectRowUnit)
		{
			control.canEdit = editable;
			if (selectUnit == null)
			{
				return;
			}
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Opening += (sender, e) =>
			{
				menu.Items.Clear();
				ItemGroup group = FindUnitGroup(control.GetDisplayFormat().GetUnit());
				if (group == null)
				{
					e.Cancel = true;
					return;
				}
				foreach (IAxisValue unit in group.GetUnits())
				{
					IAxisValue chosen = unit;
					ToolStripMenuItem item = new ToolStripMenuItem(unit.GetName() + " (" + unit.GetSymbol() + ")");
					item.Checked = unit == control.GetDisplayFormat().GetUnit();
					item.Click += (s, a) => selectUnit(chosen);
					menu.Items.Add(item);
				}
			};
			control.c1FlexGrid_0.ContextMenuStrip = menu;
		}

		/// <summary>
		/// Redraws the chart from the shown table (its rows along x, its columns along y).
		/// </summary>
		internal static void RedrawChart(Control2 control)
		{
			Class1012 table = control.Table;
			if (table == null)
			{
				return;
			}
			int rows = table.rowAxis.values.Length;
			int columns = table.columnAxis.values.Length;
			double[] x = new double[rows];
			double[] y = new double[columns];
			double[,] z = new double[rows, columns];
			for (int i = 0; i < rows; i++)
			{
				x[i] = AxisNumber(table.rowAxis.values[i]);
				for (int j = 0; j < columns; j++)
				{
					z[i, j] = control.GetShownValue(i, j);
				}
			}
			for (int j = 0; j < columns; j++)
			{
				y[j] = AxisNumber(table.columnAxis.values[j]);
			}
			control.c1Chart3D_0.ChartGroups[0].ChartData.Set = new Chart3DDataSetIrGrid(x, y, z);
			control.c1Chart3D_0.Invalidate();
		}

		private static double AxisNumber(object value)
		{
			return value is Amount amount ? amount.GetValue() : Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Empties the history: the table as it stands counts as unchanged.
		/// </summary>
		internal static void ClearUndoHistory(Control2 control)
		{
			control.ClearHistory();
		}

		/// <summary>
		/// The selected cells, or all when one cell or none is selected: first row, first column,
		/// last row, last column of the table.
		/// </summary>
		private static int[] SelectedCells(Control2 control)
		{
			CellRange range = control.c1FlexGrid_0.Selection;
			int rows = control.Table.cells.GetLength(0);
			int columns = control.Table.cells.GetLength(1);
			int r1 = Math.Max(Math.Min(range.r1, range.r2), 1) - 1;
			int r2 = Math.Min(Math.Max(range.r1, range.r2), rows) - 1;
			int c1 = Math.Max(Math.Min(range.c1, range.c2), 1) - 1;
			int c2 = Math.Min(Math.Max(range.c1, range.c2), columns) - 1;
			if (r2 <= r1 && c2 <= c1)
			{
				return new int[] { 0, 0, rows - 1, columns - 1 };
			}
			return new int[] { r1, c1, r2, c2 };
		}

		/// <summary>
		/// Writes the new values of a block of cells as one change: the owner's refresh is off
		/// while they are written, and it hears of the change once.
		/// </summary>
		private static void WriteBlock(Control2 control, int[] cells, double[,] values)
		{
			if (control.canEdit != null && !control.canEdit())
			{
				return;
			}
			control.beforeBlockWriteHandler?.Invoke();
			bool any = false;
			for (int i = cells[0]; i <= cells[2]; i++)
			{
				for (int j = cells[1]; j <= cells[3]; j++)
				{
					double value = values[i - cells[0], j - cells[1]];
					if (Math.Abs(value - control.GetShownValue(i, j)) > 1E-09)
					{
						control.SetCellValue(i, j, value);
						any = true;
					}
				}
			}
			control.FillGrid();
			control.afterBlockWriteHandler?.Invoke();
			if (any)
			{
				control.cellsChangedHandler?.Invoke(control.c1FlexGrid_0, cells[1] + 1, cells[0] + 1, cells[3] + 1, cells[2] + 1);
				control.editedHandler?.Invoke();
				RedrawChart(control);
			}
		}

		/// <summary>
		/// Fills the selection in straight lines between its edges: down each column from the
		/// first to the last selected row (rows), along each row from the first to the last
		/// selected column (columns), or both (the mean of the two).
		/// </summary>
		internal static void FillSelection(Control2 control, bool rows, bool columns)
		{
			int[] cells = SelectedCells(control);
			double[,] block = Block(control, cells);
			FillBlock(block, control.Table, cells, rows, columns);
			WriteBlock(control, cells, block);
		}

		/// <summary>
		/// The straight-line fill of FillSelection on a block of values, placed along the axis
		/// values (cells gives the block's first row and column in the table).
		/// </summary>
		internal static void FillBlock(double[,] block, Class1012 table, int[] cells, bool rows, bool columns)
		{
			int n = block.GetLength(0);
			int m = block.GetLength(1);
			double[,] down = (double[,])block.Clone();
			double[,] across = (double[,])block.Clone();
			if (rows && n > 2)
			{
				double first = AxisNumber(table.rowAxis.values[cells[0]]);
				double last = AxisNumber(table.rowAxis.values[cells[0] + n - 1]);
				for (int j = 0; j < m; j++)
				{
					for (int i = 1; i < n - 1; i++)
					{
						double t = last == first ? (double)i / (n - 1) : (AxisNumber(table.rowAxis.values[cells[0] + i]) - first) / (last - first);
						down[i, j] = block[0, j] + (block[n - 1, j] - block[0, j]) * t;
					}
				}
			}
			if (columns && m > 2)
			{
				double first = AxisNumber(table.columnAxis.values[cells[1]]);
				double last = AxisNumber(table.columnAxis.values[cells[1] + m - 1]);
				for (int i = 0; i < n; i++)
				{
					for (int j = 1; j < m - 1; j++)
					{
						double t = last == first ? (double)j / (m - 1) : (AxisNumber(table.columnAxis.values[cells[1] + j]) - first) / (last - first);
						across[i, j] = block[i, 0] + (block[i, m - 1] - block[i, 0]) * t;
					}
				}
			}
			for (int i = 0; i < n; i++)
			{
				for (int j = 0; j < m; j++)
				{
					block[i, j] = rows && columns ? (down[i, j] + across[i, j]) / 2.0 : (rows ? down[i, j] : across[i, j]);
				}
			}
		}

		/// <summary>
		/// Smooths the selection: each cell inside it becomes the mean of itself and its
		/// neighbours above and below (rows), left and right (columns), or all four (both).
		/// </summary>
		internal static void SmoothSelection(Control2 control, bool rows, bool columns)
		{
			int[] cells = SelectedCells(control);
			double[,] block = Block(control, cells);
			WriteBlock(control, cells, SmoothBlock(block, rows, columns));
		}

		/// <summary>
		/// The smoothing of SmoothSelection on a block of values; the block's edges stay.
		/// </summary>
		internal static double[,] SmoothBlock(double[,] block, bool rows, bool columns)
		{
			int n = block.GetLength(0);
			int m = block.GetLength(1);
			double[,] result = (double[,])block.Clone();
			for (int i = 0; i < n; i++)
			{
				for (int j = 0; j < m; j++)
				{
					double sum = block[i, j];
					int count = 1;
					if (rows && i > 0 && i < n - 1)
					{
						sum += block[i - 1, j] + block[i + 1, j];
						count += 2;
					}
					if (columns && j > 0 && j < m - 1)
					{
						sum += block[i, j - 1] + block[i, j + 1];
						count += 2;
					}
					result[i, j] = sum / count;
				}
			}
			return result;
		}

		private static double[,] Block(Control2 control, int[] cells)
		{
			double[,] block = new double[cells[2] - cells[0] + 1, cells[3] - cells[1] + 1];
			for (int i = 0; i < block.GetLength(0); i++)
			{
				for (int j = 0; j < block.GetLength(1); j++)
				{
					block[i, j] = control.GetShownValue(cells[0] + i, cells[1] + j);
				}
			}
			return block;
		}

		/// <summary>
		/// The number of decimals the values are shown with.
		/// </summary>
		internal static void SetDecimals(Control2 control, byte decimals)
		{
			control.decimals = decimals;
			control.FillGrid();
		}

		/// <summary>
		/// Fits the grid's columns to their contents.
		/// </summary>
		internal static void AutoSizeColumns(Control2 control)
		{
			control.c1FlexGrid_0.AutoSizeCols(4);
		}

		/// <summary>
		/// const_0: brings the grid's current cell into view and gives it the focus.
		/// </summary>
		internal static bool ShowCurrentCell(Control2 control, ViewAction action)
		{
			if (action != ViewAction.const_0 || control.Table == null)
			{
				return false;
			}
			C1FlexGrid grid = control.c1FlexGrid_0;
			grid.Select(Math.Max(grid.Row, 1), Math.Max(grid.Col, 1), Math.Max(grid.Row, 1), Math.Max(grid.Col, 1));
			grid.Focus();
			return true;
		}

		/// <summary>
		/// The quantity the unit belongs to (its other units), or null.
		/// </summary>
		internal static ItemGroup FindUnitGroup(IAxisValue unit)
		{
			foreach (ItemGroup group in UnitGroups())
			{
				if (group.GetUnits().Contains(unit))
				{
					return group;
				}
			}
			return null;
		}

		private static IEnumerable<ItemGroup> UnitGroups()
		{
			return new ItemGroup[] { Frequency.Group, EngineType.Group, Struct142.Group, Struct147.Group, Struct148.Group, Area.Group };
		}

		private static readonly Dictionary<string, IAxisValue> plainUnits = new Dictionary<string, IAxisValue>();

		/// <summary>
		/// The unit a table definition names by its symbol: one of the known quantities' units, or
		/// a unit of its own that converts to nothing else.
		/// </summary>
		internal static IAxisValue GetUnitBySymbol(string symbol)
		{
			foreach (ItemGroup group in UnitGroups())
			{
				foreach (IAxisValue unit in group.GetUnits())
				{
					if (unit.GetSymbol() == symbol)
					{
						return unit;
					}
				}
			}
			IAxisValue plain;
			if (!plainUnits.TryGetValue(symbol ?? "", out plain))
			{
				plain = new Convention<ItemGroup>(symbol ?? "", symbol ?? "", 1.0, 0.0);
				plainUnits[symbol ?? ""] = plain;
			}
			return plain;
		}

		/// <summary>
		/// True when the model's controller has the data set (its definition is there), so it can
		/// be edited.
		/// </summary>
		internal static bool HasTable(int id, DataModel model)
		{
			return FindTable(model, id) != null;
		}

		/// <summary>
		/// Puts the data set back as the tune was opened (from the model's unchanged copy).
		/// </summary>
		internal static void UndoTableChanges(DataModel model, DataSource source)
		{
			if (source == null)
			{
				return;
			}
			for (int i = 0; i < source.rowCount; i++)
			{
				for (int j = 0; j < source.columnCount; j++)
				{
					source.SetValue(model.device, i, j, source.GetValue(model.originalDevice, i, j));
				}
			}
		}

		// ---- a calculator's tables in the tune ----

		/// <summary>
		/// A table of the tune as the grid shows it: its cells as amounts in its unit, shown in
		/// the given unit (the table's own when null), over its two axes.
		/// </summary>
		internal static Class1012 ReadGridTable(DataModel model, DataSource source, IAxisValue shown)
		{
			IAxisValue unit = GetUnitBySymbol(source.unit);
			IAxisValue rowUnit = GetUnitBySymbol(source.rowAxisUnit);
			IAxisValue columnUnit = GetUnitBySymbol(source.columnAxisUnit);
			object[] rows = new object[source.rowCount];
			object[] columns = new object[source.columnCount];
			object[,] cells = new object[source.rowCount, source.columnCount];
			for (int i = 0; i < source.rowCount; i++)
			{
				rows[i] = new Amount(i < source.rowAxis.Length ? source.rowAxis[i] : i, rowUnit);
				for (int j = 0; j < source.columnCount; j++)
				{
					cells[i, j] = new Amount(source.GetValue(model.device, i, j), unit);
				}
			}
			for (int j = 0; j < source.columnCount; j++)
			{
				columns[j] = new Amount(j < source.columnAxis.Length ? source.columnAxis[j] : j, columnUnit);
			}
			return new Class1012(rows, columns, cells, shown ?? unit);
		}

		/// <summary>
		/// A table's values in its own unit [row, column].
		/// </summary>
		internal static double[,] ReadTableValues(DataModel model, DataSource source)
		{
			double[,] values = new double[source.rowCount, source.columnCount];
			for (int i = 0; i < source.rowCount; i++)
			{
				for (int j = 0; j < source.columnCount; j++)
				{
					values[i, j] = source.GetValue(model.device, i, j);
				}
			}
			return values;
		}

		/// <summary>
		/// Writes the grid's table (amounts) into the tune's table, each in the table's unit.
		/// </summary>
		internal static void WriteGridTable(DataModel model, DataSource source, Calculation<Amount, Amount> table)
		{
			IAxisValue unit = GetUnitBySymbol(source.unit);
			for (int i = 0; i < source.rowCount; i++)
			{
				for (int j = 0; j < source.columnCount; j++)
				{
					source.SetValue(model.device, i, j, table.cells[i, j].GetValueIn(unit));
				}
			}
		}

		/// <summary>
		/// Writes values [row, column] in the table's own unit into the tune's table.
		/// </summary>
		internal static void WriteTableValues(DataModel model, DataSource source, double[,] values)
		{
			for (int i = 0; i < source.rowCount; i++)
			{
				for (int j = 0; j < source.columnCount; j++)
				{
					source.SetValue(model.device, i, j, values[i, j]);
				}
			}
		}

		/// <summary>
		/// The value at x of the line through the points (xs, ys), xs rising; outside them the
		/// nearest end's value.
		/// </summary>
		internal static double Interpolate(double[] xs, double[] ys, double x)
		{
			if (x <= xs[0])
			{
				return ys[0];
			}
			for (int i = 1; i < xs.Length; i++)
			{
				if (x <= xs[i])
				{
					return xs[i] == xs[i - 1] ? ys[i] : ys[i - 1] + (ys[i] - ys[i - 1]) * (x - xs[i - 1]) / (xs[i] - xs[i - 1]);
				}
			}
			return ys[ys.Length - 1];
		}

		// ---- torque inverse ----

		/// <summary>
		/// The torque tables of the model and their inverses: a torque table holds torque over a
		/// row axis and a column axis (e.g. rpm by airflow or pedal); its inverse holds values in
		/// the torque table's column unit over a row axis of the same unit and a torque column
		/// axis. Each pair is shown by the tables' titles.
		/// </summary>
		internal static List<ns46.SelectionEntry> FindTorqueInversePairs(DataModel model)
		{
			List<ns46.SelectionEntry> pairs = new List<ns46.SelectionEntry>();
			List<DataSource> sources = model.records.SelectMany(r => r.tables).ToList();
			foreach (DataSource torque in sources)
			{
				if (FindUnitGroup(GetUnitBySymbol(torque.unit)) != Struct147.Group)
				{
					continue;
				}
				foreach (DataSource inverse in sources)
				{
					if (inverse != torque && FindUnitGroup(GetUnitBySymbol(inverse.columnAxisUnit)) == Struct147.Group && inverse.unit == torque.columnAxisUnit && inverse.rowAxisUnit == torque.rowAxisUnit)
					{
						pairs.Add(new ns46.SelectionEntry(TableTitle(torque.itemId) + " / " + TableTitle(inverse.itemId), torque.itemId, inverse.itemId));
					}
				}
			}
			return pairs;
		}

		private static string TableTitle(int id)
		{
			foreach (ns2.Holding item in App.Requests.PageNodeRegistry.pages)
			{
				if (item.id == id)
				{
					return item.title;
				}
			}
			return "Table " + id;
		}

		/// <summary>
		/// The inverse of a torque table: for each row value of the inverse (the torque table's
		/// rows interpolated at it) and each torque of the inverse's columns, the column value of
		/// the torque table at which that torque is reached, by straight lines between its
		/// columns. The first pair of neighbouring columns whose torques enclose it is taken; a
		/// torque below or above the whole row gives the first or last column's value.
		/// </summary>
		internal static double[,] InvertTorqueTable(double[] rows, double[] columns, double[,] torque, double[] inverseRows, double[] torques)
		{
			double[,] result = new double[inverseRows.Length, torques.Length];
			for (int r = 0; r < inverseRows.Length; r++)
			{
				double[] row = new double[columns.Length];
				for (int j = 0; j < columns.Length; j++)
				{
					double[] down = new double[rows.Length];
					for (int i = 0; i < rows.Length; i++)
					{
						down[i] = torque[i, j];
					}
					row[j] = Interpolate(rows, down, inverseRows[r]);
				}
				for (int k = 0; k < torques.Length; k++)
				{
					result[r, k] = InvertRow(columns, row, torques[k]);
				}
			}
			return result;
		}

		private static double InvertRow(double[] columns, double[] row, double target)
		{
			for (int j = 1; j < row.Length; j++)
			{
				double low = Math.Min(row[j - 1], row[j]);
				double high = Math.Max(row[j - 1], row[j]);
				if (target >= low && target <= high)
				{
					return row[j] == row[j - 1] ? columns[j - 1] : columns[j - 1] + (columns[j] - columns[j - 1]) * (target - row[j - 1]) / (row[j] - row[j - 1]);
				}
			}
			return target < row.Min() ? columns[Array.IndexOf(row, row.Min())] : columns[Array.IndexOf(row, row.Max())];
		}

		/// <summary>
		/// True when the torque rises (never falls) along every row, so each torque has one
		/// column value.
		/// </summary>
		internal static bool IsTorqueRising(double[,] torque)
		{
			for (int i = 0; i < torque.GetLength(0); i++)
			{
				for (int j = 1; j < torque.GetLength(1); j++)
				{
					if (torque[i, j] < torque[i, j - 1])
					{
						return false;
					}
				}
			}
			return true;
		}

		// ---- effective area (compressible flow through the throttle) ----

		private const double Gamma = 1.4;

		private const double GasConstant = 287.05;

		/// <summary>
		/// The flow function of the compressible flow equation for a pressure ratio (downstream
		/// over upstream): sqrt(2γ/(γ-1) (r^(2/γ) - r^((γ+1)/γ))) above the critical ratio
		/// (2/(γ+1))^(γ/(γ-1)) ≈ 0.528, and its choked value sqrt(γ) (2/(γ+1))^((γ+1)/(2(γ-1)))
		/// at or below it; 0 at a ratio of 1 or more (no flow).
		/// </summary>
		internal static double CompressibleFlowFunction(double ratio)
		{
			if (ratio >= 1.0)
			{
				return 0.0;
			}
			double critical = Math.Pow(2.0 / (Gamma + 1.0), Gamma / (Gamma - 1.0));
			if (ratio <= critical)
			{
				return Math.Sqrt(Gamma) * Math.Pow(2.0 / (Gamma + 1.0), (Gamma + 1.0) / (2.0 * (Gamma - 1.0)));
			}
			return Math.Sqrt(2.0 * Gamma / (Gamma - 1.0) * (Math.Pow(ratio, 2.0 / Gamma) - Math.Pow(ratio, (Gamma + 1.0) / Gamma)));
		}

		/// <summary>
		/// The air mass flow in g/s through an effective area in mm² at a pressure ratio, with the
		/// upstream pressure in kPa and temperature in kelvin: A p0 / sqrt(R T0) times the flow
		/// function.
		/// </summary>
		internal static double CalculateMassFlow(double area, double ratio, double pressure, double temperature)
		{
			return area * 1E-06 * pressure * 1000.0 / Math.Sqrt(GasConstant * temperature) * CompressibleFlowFunction(ratio) * 1000.0;
		}

		/// <summary>
		/// The effective area in mm² that passes the flow (g/s) at the pressure ratio; 0 where
		/// the ratio lets nothing through.
		/// </summary>
		internal static double CalculateEffectiveArea(double flow, double ratio, double pressure, double temperature)
		{
			double unit = CalculateMassFlow(1.0, ratio, pressure, temperature);
			return unit == 0.0 ? 0.0 : flow / unit;
		}

		/// <summary>
		/// The effective area of each throttle row: the mean of the areas that pass each column's
		/// flow at its pressure ratio (columns given as manifold pressure in kPa over the
		/// upstream pressure, or as ratios when no pressure unit), leaving out the columns at a
		/// ratio of 1 or more, where no area follows from the flow.
		/// </summary>
		internal static double[] CalculateRowEffectiveAreas(double[,] flows, double[] ratios, double pressure, double temperature)
		{
			double[] areas = new double[flows.GetLength(0)];
			for (int i = 0; i < areas.Length; i++)
			{
				double sum = 0.0;
				int count = 0;
				for (int j = 0; j < ratios.Length; j++)
				{
					if (ratios[j] < 1.0)
					{
						sum += CalculateEffectiveArea(flows[i, j], ratios[j], pressure, temperature);
						count++;
					}
				}
				areas[i] = count == 0 ? 0.0 : sum / count;
			}
			return areas;
		}

		// ---- the calculator windows' layouts ----

		private static ToolStripButton NewToolButton(string text, EventHandler click)
		{
			ToolStripButton button = new ToolStripButton(text);
			button.DisplayStyle = ToolStripItemDisplayStyle.Text;
			if (click != null)
			{
				button.Click += click;
			}
			return button;
		}

		private static ToolStripButton NewToggle(string text, bool on, EventHandler click)
		{
			ToolStripButton button = NewToolButton(text, click);
			button.CheckOnClick = false;
			button.Checked = on;
			return button;
		}

		/// <summary>
		/// The grid's enabling while a block of cells is written (false) and after (true): the
		/// window's tool bars.
		/// </summary>
		internal static void SetToolbarsEnabled(ns46.Form24 form, bool enabled)
		{
			form.mainToolStrip.Enabled = enabled;
			form.secondaryToolStrip.Enabled = enabled;
		}

		internal static void SetToolbarsEnabled(bool enabled, ns34.Form25 form)
		{
			form.mainToolStrip.Enabled = enabled;
			form.secondaryToolStrip.Enabled = enabled;
		}

		/// <summary>
		/// The view tabs: 1 the grid alone, 2 the grid and the chart, 3 the chart alone.
		/// </summary>
		private static void ShowTab(Control2 control, int tab)
		{
			control.c1FlexGrid_0.Visible = tab != 3;
			control.c1Chart3D_0.Visible = tab != 1;
			control.c1Chart3D_0.Dock = tab == 3 ? DockStyle.Fill : DockStyle.Bottom;
			RedrawChart(control);
		}

		internal static void ShowTab(int tab, ns46.Form24 form)
		{
			ShowTab(form.tableEditor, tab);
		}

		internal static void ShowTab(int tab, ns34.Form25 form)
		{
			ShowTab(form.tableEditor, tab);
		}

		/// <summary>
		/// The number of decimals, as a change of the shown unit's result.
		/// </summary>
		internal static void SetDecimals(ns46.Form24 form, int decimals)
		{
			form.ApplyUnit(new CalcResult(form.tableEditor.GetDisplayFormat().GetUnit(), (byte)decimals));
		}

		internal static void SetDecimals(int decimals, ns34.Form25 form)
		{
			form.ApplyUnit(new CalcResult(form.tableEditor.GetDisplayFormat().GetUnit(), (byte)decimals));
		}

		internal static void ShowTorqueInverseHelp(ns46.Form24 form)
		{
			MessageBox.Show(form, "Edit the torque table, then Calculate: the chosen inverse table is worked out from it (for each row and torque, the column value at which the torque is reached) and both are written into the tune.", "Torque inverse", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// After the table is built: the decimals can only go down from above 0; the status shows
		/// the values' unit.
		/// </summary>
		internal static void UpdateUnitStatus(ns46.Form24 form)
		{
			form.previousUnitButton.Enabled = form.tableEditor.GetDisplayFormat().decimals > 0;
			form.statusLabel.Text = form.tableEditor.GetDisplayFormat().GetUnit().GetSymbol();
		}

		internal static void UpdateUnitStatus(ns34.Form25 form)
		{
			form.previousUnitButton.Enabled = form.tableEditor.GetDisplayFormat().decimals > 0;
			form.statusLabel.Text = form.tableEditor.GetDisplayFormat().GetUnit().GetSymbol();
		}

		/// <summary>
		/// The torque inverse window: the view tool bar, the calculate tool bar, the pair choice
		/// and the table view.
		/// </summary>
		internal static void InitializeTorqueInverse(ns46.Form24 form)
		{
			form.SuspendLayout();
			form.Text = "Torque Inverse";
			form.ClientSize = new Size(900, 600);
			form.mainToolStrip = new ToolStrip();
			form.pointsModeButton = NewToggle("Points", true, form.OnPointsModeChecked);
			form.linesModeButton = NewToggle("Lines", false, form.OnLinesModeChecked);
			form.surfaceModeButton = NewToggle("Surface", false, form.OnSurfaceModeChecked);
			form.firstSeparator = new ToolStripSeparator();
			form.labelsButton = NewToggle("Labels", true, form.OnLabelsChecked);
			form.gridLinesButton = NewToggle("Grid lines", false, form.OnGridLinesChecked);
			form.previousUnitButton = NewToolButton("-.0", form.OnPreviousUnitClick);
			form.addRowButton = NewToolButton("+.0", form.OnNextUnitClick);
			form.deleteRowButton = NewToolButton("Fill", form.OnSelectBothClick);
			form.copyButton = NewToolButton("Fill rows", form.OnSelectLeftClick);
			form.pasteButton = NewToolButton("Fill columns", form.OnSelectRightClick);
			form.zoomInButton = NewToolButton("Smooth", form.OnSetBothClick);
			form.zoomOutButton = NewToolButton("Smooth rows", form.OnSetLeftClick);
			form.fitToWindowButton = NewToolButton("Smooth columns", form.OnSetRightClick);
			form.mainToolStrip.Items.AddRange(new ToolStripItem[] { form.pointsModeButton, form.linesModeButton, form.surfaceModeButton, form.firstSeparator, form.labelsButton, form.gridLinesButton, form.previousUnitButton, form.addRowButton, form.deleteRowButton, form.copyButton, form.pasteButton, form.zoomInButton, form.zoomOutButton, form.fitToWindowButton });
			form.secondaryToolStrip = new ToolStrip();
			form.importButton = NewToolButton("Import", form.OnFeatureNoticeClick);
			form.exportButton = NewToolButton("Export", form.OnPlannedFeatureClick);
			form.exportCsvButton = NewToolButton("Print", form.OnPrintGridClick);
			form.secondSeparator = new ToolStripSeparator();
			form.calculateButton = NewToolButton("Undo", form.OnRecalculateClick);
			form.calculateButton.Enabled = false;
			form.thirdSeparator = new ToolStripSeparator();
			form.previousPageButton = NewToolButton("Grid", form.OnTabOneClick);
			form.nextPageButton = NewToolButton("Grid and chart", form.OnTabTwoClick);
			form.fourthSeparator = new ToolStripSeparator();
			form.selectBothButton = NewToolButton("Chart", form.OnTabThreeClick);
			form.selectLeftButton = NewToolButton("Show cell", form.OnDisplayModeClick);
			form.selectRightButton = NewToolButton("Help", form.OnShowHelpClick);
			form.searchTextBox = new ToolStripTextBox();
			form.searchTextBox.Visible = false;
			form.statusLabel = new ToolStripLabel();
			form.secondaryToolStrip.Items.AddRange(new ToolStripItem[] { form.importButton, form.exportButton, form.exportCsvButton, form.secondSeparator, form.calculateButton, form.thirdSeparator, form.previousPageButton, form.nextPageButton, form.fourthSeparator, form.selectBothButton, form.selectLeftButton, form.selectRightButton, form.searchTextBox, form.statusLabel });
			form.gridPanel = new Panel();
			form.gridPanel.Dock = DockStyle.Top;
			form.gridPanel.Height = 36;
			form.selectionLabel = NewLabel(8, 10, 60, 17);
			form.selectionLabel.Text = "Tables";
			form.selectionComboBox = new ComboBox();
			form.selectionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			form.selectionComboBox.Location = new Point(70, 7);
			form.selectionComboBox.Width = 360;
			form.selectionComboBox.SelectedIndexChanged += form.OnSelectionChanged;
			form.applyButton = new Button();
			form.applyButton.Text = "Calculate";
			form.applyButton.Location = new Point(440, 6);
			form.applyButton.Enabled = false;
			form.applyButton.Click += form.OnApplyClick;
			form.unitLabel = NewLabel(530, 10, 300, 17);
			form.gridPanel.Controls.AddRange(new Control[] { form.selectionLabel, form.selectionComboBox, form.applyButton, form.unitLabel });
			form.tableEditor = new Control2();
			form.tableEditor.Dock = DockStyle.Fill;
			form.tableEditor.MouseClick += form.OnGridMouseClick;
			form.Controls.Add(form.tableEditor);
			form.Controls.Add(form.gridPanel);
			form.Controls.Add(form.secondaryToolStrip);
			form.Controls.Add(form.mainToolStrip);
			form.ResumeLayout(false);
		}

		/// <summary>
		/// The effective area window: as the torque inverse window without the pair choice.
		/// </summary>
		internal static void InitializeEffectiveArea(ns34.Form25 form)
		{
			form.SuspendLayout();
			form.Text = "Effective Area";
			form.ClientSize = new Size(900, 600);
			form.mainToolStrip = new ToolStrip();
			form.pointsModeButton = NewToggle("Points", true, form.OnPointsModeChecked);
			form.linesModeButton = NewToggle("Lines", false, form.OnLinesModeChecked);
			form.surfaceModeButton = NewToggle("Surface", false, form.OnSurfaceModeChecked);
			form.firstSeparator = new ToolStripSeparator();
			form.labelsButton = NewToggle("Labels", true, form.OnLabelsChecked);
			form.gridLinesButton = NewToggle("Grid lines", false, form.OnGridLinesChecked);
			form.previousUnitButton = NewToolButton("-.0", form.OnPreviousUnitClick);
			form.addRowButton = NewToolButton("+.0", form.OnNextUnitClick);
			form.deleteRowButton = NewToolButton("Fill", form.OnSelectBothClick);
			form.copyButton = NewToolButton("Fill rows", form.OnSelectLeftClick);
			form.pasteButton = NewToolButton("Fill columns", form.OnSelectRightClick);
			form.zoomInButton = NewToolButton("Smooth", form.OnSetBothClick);
			form.zoomOutButton = NewToolButton("Smooth rows", form.OnSetLeftClick);
			form.fitToWindowButton = NewToolButton("Smooth columns", form.OnSetRightClick);
			form.mainToolStrip.Items.AddRange(new ToolStripItem[] { form.pointsModeButton, form.linesModeButton, form.surfaceModeButton, form.firstSeparator, form.labelsButton, form.gridLinesButton, form.previousUnitButton, form.addRowButton, form.deleteRowButton, form.copyButton, form.pasteButton, form.zoomInButton, form.zoomOutButton, form.fitToWindowButton });
			form.secondaryToolStrip = new ToolStrip();
			form.importButton = NewToolButton("Import", form.OnFeatureNoticeClick);
			form.exportButton = NewToolButton("Export", form.OnPlannedFeatureClick);
			form.exportCsvButton = NewToolButton("Print", form.OnPrintGridClick);
			form.secondSeparator = new ToolStripSeparator();
			form.calculateButton = NewToolButton("Undo", form.OnRecalculateClick);
			form.calculateButton.Enabled = false;
			form.thirdSeparator = new ToolStripSeparator();
			form.previousPageButton = NewToolButton("Grid", form.OnTabOneClick);
			form.nextPageButton = NewToolButton("Grid and chart", form.OnTabTwoClick);
			form.fourthSeparator = new ToolStripSeparator();
			form.selectBothButton = NewToolButton("Chart", form.OnTabThreeClick);
			form.selectLeftButton = NewToolButton("Show cell", form.OnDisplayModeClick);
			form.selectRightButton = NewToolButton("Expand", form.OnExpandAllClick);
			form.searchTextBox = new ToolStripTextBox();
			form.searchTextBox.Visible = false;
			form.statusLabel = new ToolStripLabel();
			form.secondaryToolStrip.Items.AddRange(new ToolStripItem[] { form.importButton, form.exportButton, form.exportCsvButton, form.secondSeparator, form.calculateButton, form.thirdSeparator, form.previousPageButton, form.nextPageButton, form.fourthSeparator, form.selectBothButton, form.selectLeftButton, form.selectRightButton, form.searchTextBox, form.statusLabel });
			form.gridPanel = new Panel();
			form.gridPanel.Dock = DockStyle.Top;
			form.gridPanel.Height = 36;
			form.selectionLabel = NewLabel(8, 10, 420, 17);
			form.selectionLabel.Text = "Airflow by throttle and manifold pressure";
			form.applyButton = new Button();
			form.applyButton.Text = "Calculate";
			form.applyButton.Location = new Point(440, 6);
			form.applyButton.Enabled = false;
			form.applyButton.Click += form.OnApplyClick;
			form.gridPanel.Controls.AddRange(new Control[] { form.selectionLabel, form.applyButton });
			form.tableEditor = new Control2();
			form.tableEditor.Dock = DockStyle.Fill;
			form.tableEditor.MouseClick += form.OnGridMouseClick;
			form.Controls.Add(form.tableEditor);
			form.Controls.Add(form.gridPanel);
			form.Controls.Add(form.secondaryToolStrip);
			form.Controls.Add(form.mainToolStrip);
			form.ResumeLayout(false);
		}
			// ---- virtual VE ----

		/// <summary>
		/// The VE (%) of a configuration at each manifold pressure (rows, kPa) and rpm
		/// (columns): c0 + c1 p + c2 p², each coefficient taken from its table over rpm by
		/// straight lines between its breakpoints.
		/// </summary>
		internal static double[,] CalculateVirtualVe(DataModel model, ConfigurationKind kind, double[] pressures, double[] rpms)
		{
			double[][] coefficients = new double[3][];
			double[] breakpoints = null;
			for (int k = 0; k < 3; k++)
			{
				DataSource table = FindTable(model, Class34.coefficientTableIds[(int)kind][k]);
				breakpoints = table.rowAxis;
				coefficients[k] = new double[table.rowCount];
				for (int b = 0; b < table.rowCount; b++)
				{
					coefficients[k][b] = table.GetValue(model.device, b, 0);
				}
			}
			double[,] ve = new double[pressures.Length, rpms.Length];
			for (int j = 0; j < rpms.Length; j++)
			{
				double c0 = Interpolate(breakpoints, coefficients[0], rpms[j]);
				double c1 = Interpolate(breakpoints, coefficients[1], rpms[j]);
				double c2 = Interpolate(breakpoints, coefficients[2], rpms[j]);
				for (int i = 0; i < pressures.Length; i++)
				{
					ve[i, j] = c0 + c1 * pressures[i] + c2 * pressures[i] * pressures[i];
				}
			}
			return ve;
		}

		/// <summary>
		/// Shows the chosen configuration's VE over the window's axes (from the settings store,
		/// else 10 to 100 kPa by 10 and 400 to 6400 rpm by 400).
		/// </summary>
		internal static void ShowVirtualVe(Form8 form)
		{
			DisplaySettings settings = GetDisplaySettings();
			List<decimal> pressureAxis = settings.vePressureAxis.Count != 0 ? settings.vePressureAxis : Enumerable.Range(1, 10).Select(i => (decimal)(i * 10)).ToList();
			List<decimal> rpmAxis = settings.veRpmAxis.Count != 0 ? settings.veRpmAxis : Enumerable.Range(1, 16).Select(i => (decimal)(i * 400)).ToList();
			double[] pressures = pressureAxis.Select(v => (double)v).ToArray();
			double[] rpms = rpmAxis.Select(v => (double)v).ToArray();
			ConfigurationKind kind = ConfigurationNameFormatter.Parse(form.ConfigurationBox.SelectedItem.ToString());
			double[,] ve = CalculateVirtualVe(form.Project, kind, pressures, rpms);
			IAxisValue percent = GetUnitBySymbol("%");
			object[,] cells = new object[pressures.Length, rpms.Length];
			for (int i = 0; i < pressures.Length; i++)
			{
				for (int j = 0; j < rpms.Length; j++)
				{
					cells[i, j] = new Amount(ve[i, j], percent);
				}
			}
			object[] rows = pressures.Select(p => (object)new Amount(p, Frequency.Kilopascals)).ToArray();
			object[] columns = rpms.Select(r => (object)new Amount(r, GetUnitBySymbol("rpm"))).ToArray();
			form.TableControl.Table = new Class1012(rows, columns, cells, percent);
			form.StatusLabel.Text = ConfigurationNameFormatter.GetName(kind);
			AutoSizeColumns(form.TableControl);
			RedrawChart(form.TableControl);
		}

		/// <summary>
		/// Nothing to apply yet when the window opens.
		/// </summary>
		internal static void DisableApplyButtons(Form8 form)
		{
			form.SaveButton.Enabled = false;
			form.ApplyChangesButton.Enabled = false;
		}

		internal static void ShowTab(Form8 form, int tab)
		{
			ShowTab(form.TableControl, tab);
		}

		internal static void SetDecimals(int decimals, Form8 form)
		{
			SetDecimals(form.TableControl, (byte)Math.Max(decimals, 0));
			form.PreviousPageButton.Enabled = decimals > 0;
		}

		internal static void SetToolbarsEnabled(bool enabled, Form8 form)
		{
			form.MainToolStrip.Enabled = enabled;
			form.SecondaryToolStrip.Enabled = enabled;
		}

		/// <summary>
		/// The VE can be edited when the model has a configuration's coefficient tables.
		/// </summary>
		internal static bool HasVirtualVeTables(DataModel model)
		{
			return new Class34(model).configurations.Count != 0;
		}

		/// <summary>
		/// Puts every configuration's coefficient tables back as the tune was opened.
		/// </summary>
		internal static void UndoVirtualVeChanges(DataModel model)
		{
			foreach (ConfigurationKind kind in new Class34(model).configurations)
			{
				foreach (int id in Class34.coefficientTableIds[(int)kind])
				{
					UndoTableChanges(model, FindTable(model, id));
				}
			}
		}

		internal static void ShowNotImplementedMessage(Form8 form)
		{
			MessageBox.Show("This feature will be implemented in a future release.");
		}

		/// <summary>
		/// The number in a cell of the grid (row 0 holds the column axis, column 0 the row axis).
		/// </summary>
		internal static double GetCellNumber(Control2 control, int row, int column)
		{
			return Convert.ToDouble(control.c1FlexGrid_0[row, column], System.Globalization.CultureInfo.InvariantCulture);
		}

		internal static void SetAxisValuesUnit(ns37.ValueListForm form, string unit)
		{
			form.Text = "Axis values (" + unit + ")";
			form.promptLabel.Text = "Values in " + unit + ", separated by spaces:";
		}

		/// <summary>
		/// Offers a list of values among the saved lists (the first entry only invites a choice).
		/// </summary>
		internal static void AddValueListPreset(IList<decimal> values, string name, ns37.ValueListForm form)
		{
			if (form.savedListsBox.Items.Count == 0)
			{
				form.savedListsBox.Items.Add("Choose a list...");
			}
			form.savedListsBox.Items.Add(new ns37.ValueListForm.NamedValueList(name.Length != 0 ? name : values.First() + " to " + values.Last(), values));
		}

		/// <summary>
		/// The values entered, in the order entered.
		/// </summary>
		internal static List<decimal> GetEnteredValues(ns37.ValueListForm form)
		{
			return form.valuesBox.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(part => decimal.Parse(part, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentUICulture)).ToList();
		}

		/// <summary>
		/// The virtual VE window: the view tool bar, the tool bar of loading, undo and print, the
		/// configuration and the table view.
		/// </summary>
		internal static void InitializeVirtualVe(Form8 form)
		{
			form.SuspendLayout();
			form.Text = "Virtual VE";
			form.ClientSize = new Size(900, 600);
			form.MainToolStrip = new ToolStrip();
			form.ShowLabelsButton = NewToggle("Points", true, form.OnViewModeOneClick);
			form.ShowValuesButton = NewToggle("Lines", false, form.OnViewModeTwoClick);
			form.ShowTotalsButton = NewToggle("Surface", false, form.OnViewModeThreeClick);
			form.MainSeparatorOne = new ToolStripSeparator();
			form.ShowGridLinesButton = NewToggle("Labels", true, form.OnViewModeFourClick);
			form.ShowHeadersButton = NewToggle("Grid lines", false, form.OnViewModeFiveClick);
			form.ZoomInButton = NewToolButton("Fill", form.OnFillBothClick);
			form.ZoomOutButton = NewToolButton("Smooth", form.OnApplyBothClick);
			form.PreviousPageButton = NewToolButton("-.0", form.OnPreviousPageClick);
			form.NextPageButton = NewToolButton("+.0", form.OnNextPageClick);
			form.FillBothButton = NewToolButton("Fill all", form.OnFillBothClick);
			form.FillRowButton = NewToolButton("Fill rows", form.OnFillRowClick);
			form.FillColumnButton = NewToolButton("Fill columns", form.OnFillColumnClick);
			form.ApplyBothButton = NewToolButton("Smooth rows", form.OnApplyRowClick);
			form.MainToolStrip.Items.AddRange(new ToolStripItem[] { form.ShowLabelsButton, form.ShowValuesButton, form.ShowTotalsButton, form.MainSeparatorOne, form.ShowGridLinesButton, form.ShowHeadersButton, form.ZoomInButton, form.ZoomOutButton, form.PreviousPageButton, form.NextPageButton, form.FillBothButton, form.FillRowButton, form.FillColumnButton, form.ApplyBothButton });
			form.SecondaryToolStrip = new ToolStrip();
			form.LoadDefaultsButton = NewToolButton("Load defaults", form.OnLoadDefaultsClick);
			form.LoadBaselineButton = NewToolButton("Load baseline", form.OnLoadBaselineClick);
			form.LoadSeedButton = NewToolButton("Load seed", form.OnLoadSeedClick);
			form.SecondarySeparatorOne = new ToolStripSeparator();
			form.SaveButton = NewToolButton("Calculate", form.OnRecalculateClick);
			form.SecondarySeparatorTwo = new ToolStripSeparator();
			form.PrintButton = NewToolButton("Print", form.OnPrintGridClick);
			form.RefreshButton = NewToolButton("Undo", form.OnRefreshClick);
			form.SecondarySeparatorThree = new ToolStripSeparator();
			form.LevelOneButton = NewToolButton("Grid", form.OnLevelOneClick);
			form.LevelTwoButton = NewToolButton("Grid and chart", form.OnLevelTwoClick);
			form.LevelThreeButton = NewToolButton("Chart", form.OnLevelThreeClick);
			form.SearchBox = new ToolStripTextBox();
			form.SearchBox.Visible = false;
			form.SecondaryToolStrip.Items.AddRange(new ToolStripItem[] { form.LoadDefaultsButton, form.LoadBaselineButton, form.LoadSeedButton, form.SecondarySeparatorOne, form.SaveButton, form.SecondarySeparatorTwo, form.PrintButton, form.RefreshButton, form.SecondarySeparatorThree, form.LevelOneButton, form.LevelTwoButton, form.LevelThreeButton, form.SearchBox });
			form.SettingsPanel = new Panel();
			form.SettingsPanel.Dock = DockStyle.Top;
			form.SettingsPanel.Height = 36;
			form.ConfigurationLabel = NewLabel(8, 10, 90, 17);
			form.ConfigurationLabel.Text = "Configuration";
			form.ConfigurationBox = new ComboBox();
			form.ConfigurationBox.DropDownStyle = ComboBoxStyle.DropDownList;
			form.ConfigurationBox.Location = new Point(100, 7);
			form.ConfigurationBox.Width = 180;
			form.ConfigurationBox.SelectedIndexChanged += (sender, e) =>
			{
				if (form.Project != null)
				{
					ClearUndoHistory(form.TableControl);
					form.SaveButton.Enabled = false;
					form.ApplyChangesButton.Enabled = false;
					ShowVirtualVe(form);
				}
			};
			form.ApplyChangesButton = new Button();
			form.ApplyChangesButton.Text = "Apply";
			form.ApplyChangesButton.Location = new Point(290, 6);
			form.ApplyChangesButton.Click += form.OnRecalculateClick;
			form.AutoRecalculateCheckBox = new CheckBox();
			form.AutoRecalculateCheckBox.Text = "Apply each change";
			form.AutoRecalculateCheckBox.Location = new Point(380, 8);
			form.AutoRecalculateCheckBox.Width = 140;
			form.StatusLabel = NewLabel(530, 10, 200, 17);
			// The form declares these; the layout leaves them unused.
			form.MinimumValueLabel = NewLabel(0, 0, 0, 0);
			form.StepLabel = NewLabel(0, 0, 0, 0);
			form.UnitLabel = NewLabel(0, 0, 0, 0);
			form.MinimumValueInput = new NumericUpDown();
			form.MinimumValueInput.Visible = false;
			form.StepInput = new NumericUpDown();
			form.StepInput.Visible = false;
			form.SettingsPanel.Controls.AddRange(new Control[] { form.ConfigurationLabel, form.ConfigurationBox, form.ApplyChangesButton, form.AutoRecalculateCheckBox, form.StatusLabel });
			form.TableControl = new Control2();
			form.TableControl.Dock = DockStyle.Fill;
			form.Controls.Add(form.TableControl);
			form.Controls.Add(form.SettingsPanel);
			form.Controls.Add(form.SecondaryToolStrip);
			form.Controls.Add(form.MainToolStrip);
			form.ResumeLayout(false);
		}
			// ---- speed density ----

		/// <summary>
		/// The speed density scenarios the model has (its first VE table defined): all cylinders
		/// and cylinders deactivated, five VE tables each.
		/// </summary>
		internal static List<App.Notes.ScenarioOption> GetSpeedDensityScenarios(DataModel model)
		{
			App.Notes.ScenarioOption[] all =
			{
				new App.Notes.ScenarioOption("All cylinders", 2510, 2511, 2512, 2513, 2514),
				new App.Notes.ScenarioOption("Cylinders deactivated", 2520, 2521, 2522, 2523, 2524)
			};
			return all.Where(option => HasTable(option.firstTableId, model)).ToList();
		}

		/// <summary>
		/// The item of a single value (a one-cell table) under the key.
		/// </summary>
		internal static DataSource FindValueItem(DataModel model, int key)
		{
			return FindTable(model, key);
		}

		internal static DataSource FindChoiceItem(DataModel model, int key)
		{
			return FindTable(model, key);
		}

		/// <summary>
		/// A single value item's value with its unit, or in the given unit.
		/// </summary>
		internal static Amount GetItemValue(DataModel model, DataSource item, IAxisValue unit, bool original)
		{
			Amount value = new Amount(item.GetValue(original ? model.originalDevice : model.device, 0, 0), GetUnitBySymbol(item.unit));
			return unit == null ? value : value.ConvertTo(unit);
		}

		/// <summary>
		/// A choice item's text: "Enabled" when it holds anything but 0, else "Disabled".
		/// </summary>
		internal static string GetChoiceText(DataModel model, DataSource item, bool original)
		{
			return item.GetValue(original ? model.originalDevice : model.device, 0, 0) != 0.0 ? "Enabled" : "Disabled";
		}

		/// <summary>
		/// After the first table: the inputs recompute it when the scenario changes or an entry
		/// is confirmed (Enter, or leaving the box).
		/// </summary>
		internal static void AttachSpeedDensityInputHandlers(App.Notes.TableEditorForm form)
		{
			form.OptionSelector.SelectedIndexChanged += (sender, e) =>
			{
				ClearUndoHistory(form.TableGrid);
				form.RecalculateTable();
			};
			form.EnabledBox.CheckedChanged += (sender, e) => form.RecalculateTable();
			foreach (TextBox box in new TextBox[] { form.FrequencyBox, form.ValueBox, form.PercentageBox, form.RateBox, form.DurationBox })
			{
				box.KeyUp += (sender, e) =>
				{
					if (e.KeyCode == Keys.Enter)
					{
						form.RecalculateTable();
					}
				};
				box.Leave += (sender, e) => form.RecalculateTable();
			}
			form.ConventionLabel.Text = form.TableGrid.Table.rowAxis.values.Length != 0 ? ((Amount)form.TableGrid.Table.rowAxis.values[0]).GetUnit().GetSymbol() : "";
		}

		internal static void ShowTab(App.Notes.TableEditorForm form, int tab)
		{
			ShowTab(form.TableGrid, tab);
		}

		internal static void SetDecimals(int decimals, App.Notes.TableEditorForm form)
		{
			SetDecimals(form.TableGrid, (byte)Math.Max(decimals, 0));
			form.ToolButton5.Enabled = decimals > 0;
		}

		internal static void SetToolbarsEnabled(App.Notes.TableEditorForm form, bool enabled)
		{
			form.ActionToolStrip.Enabled = enabled;
			form.SecondaryToolStrip.Enabled = enabled;
		}

		internal static void CloseSpeedDensityWindow(App.Notes.TableEditorForm form)
		{
			form.Close();
		}

		private static TextBox NewEntry(Control parent, string caption, int x, int y, out Label label)
		{
			label = NewLabel(x, y + 3, 150, 17);
			label.Text = caption;
			TextBox box = new TextBox();
			box.Location = new Point(x + 155, y);
			box.Width = 70;
			parent.Controls.Add(label);
			parent.Controls.Add(box);
			return box;
		}

		/// <summary>
		/// The speed density window: the view tool bar, the tool bar of print, undo and tabs, the
		/// inputs and the table view.
		/// </summary>
		internal static void InitializeSpeedDensity(App.Notes.TableEditorForm form)
		{
			form.SuspendLayout();
			form.Text = "Speed Density";
			form.ClientSize = new Size(1000, 650);
			form.ActionToolStrip = new ToolStrip();
			form.FirstViewButton = NewToggle("Points", true, form.OnFirstViewChecked);
			form.SecondViewButton = NewToggle("Lines", false, form.OnSecondViewChecked);
			form.ThirdViewButton = NewToggle("Surface", false, form.OnThirdViewChecked);
			form.ToolSeparator1 = new ToolStripSeparator();
			form.FirstOverlayButton = NewToggle("Labels", true, form.OnFirstOverlayChecked);
			form.SecondOverlayButton = NewToggle("Grid lines", false, form.OnSecondOverlayChecked);
			form.ToolButton5 = NewToolButton("-.0", form.OnPreviousPageClicked);
			form.ToolButton6 = NewToolButton("+.0", form.OnNextPageClicked);
			form.ToolButton7 = NewToolButton("Fill", form.OnExpandAllClicked);
			form.ToolButton8 = NewToolButton("Fill rows", form.OnExpandRowsClicked);
			form.ToolButton9 = NewToolButton("Fill columns", form.OnExpandColumnsClicked);
			form.ToolButton10 = NewToolButton("Smooth", form.OnFocusAllClicked);
			form.ToolButton11 = NewToolButton("Smooth rows", form.OnFocusRowsClicked);
			form.ToolButton12 = NewToolButton("Smooth columns", form.OnFocusColumnsClicked);
			form.ActionToolStrip.Items.AddRange(new ToolStripItem[] { form.FirstViewButton, form.SecondViewButton, form.ThirdViewButton, form.ToolSeparator1, form.FirstOverlayButton, form.SecondOverlayButton, form.ToolButton5, form.ToolButton6, form.ToolButton7, form.ToolButton8, form.ToolButton9, form.ToolButton10, form.ToolButton11, form.ToolButton12 });
			form.SecondaryToolStrip = new ToolStrip();
			form.ToolButton13 = NewToolButton("Import", form.ShowUnavailableFeatureOne);
			form.ToolButton14 = NewToolButton("Export", form.ShowUnavailableFeatureTwo);
			form.ToolButton15 = NewToolButton("Print", form.OnPrintGridClicked);
			form.ToolSeparator2 = new ToolStripSeparator();
			form.CalculateButton = NewToolButton("Undo", form.OnRecalculateClicked);
			form.CalculateButton.Enabled = false;
			form.ToolSeparator3 = new ToolStripSeparator();
			form.ToolButton17 = NewToolButton("Grid", form.OnShowLevel1Clicked);
			form.ToolButton18 = NewToolButton("Grid and chart", form.OnShowLevel2Clicked);
			form.ToolSeparator4 = new ToolStripSeparator();
			form.ToolButton19 = NewToolButton("Chart", form.OnShowLevel3Clicked);
			form.ToolButton20 = NewToolButton("Show cell", form.OnSetStateClicked);
			form.ToolButton21 = NewToolButton("Close", form.OnCloseClicked);
			form.ToolTextBox = new ToolStripTextBox();
			form.ToolTextBox.Visible = false;
			form.StatusLabel = new ToolStripLabel();
			form.SecondaryToolStrip.Items.AddRange(new ToolStripItem[] { form.ToolButton13, form.ToolButton14, form.ToolButton15, form.ToolSeparator2, form.CalculateButton, form.ToolSeparator3, form.ToolButton17, form.ToolButton18, form.ToolSeparator4, form.ToolButton19, form.ToolButton20, form.ToolButton21, form.ToolTextBox, form.StatusLabel });
			form.OptionsPanel = new Panel();
			form.OptionsPanel.Dock = DockStyle.Left;
			form.OptionsPanel.Width = 250;
			form.OptionLabel = NewLabel(8, 10, 150, 17);
			form.OptionLabel.Text = "Scenario";
			form.OptionSelector = new ComboBox();
			form.OptionSelector.DropDownStyle = ComboBoxStyle.DropDownList;
			form.OptionSelector.Location = new Point(8, 30);
			form.OptionSelector.Width = 230;
			form.OptionsPanel.Controls.Add(form.OptionLabel);
			form.OptionsPanel.Controls.Add(form.OptionSelector);
			form.CurveLabel = NewLabel(8, 60, 230, 17);
			form.CurveLabel.Text = "Manifold pressure axis";
			form.ConventionLabel = NewLabel(8, 80, 230, 17);
			form.OptionsPanel.Controls.Add(form.CurveLabel);
			form.OptionsPanel.Controls.Add(form.ConventionLabel);
			Label label;
			form.FrequencyBox = NewEntry(form.OptionsPanel, "Pressure step", 8, 100, out label);
			form.FrequencyLabel = label;
			form.ValueBox = NewEntry(form.OptionsPanel, "Highest pressure (boost)", 8, 126, out label);
			form.ValueLabel = label;
			form.RateBox = NewEntry(form.OptionsPanel, "Barometric pressure", 8, 152, out label);
			form.RateLabel = label;
			form.PercentageBox = NewEntry(form.OptionsPanel, "VE multiplier (%)", 8, 178, out label);
			form.PercentageLabel = label;
			form.DurationBox = NewEntry(form.OptionsPanel, "Displacement (L)", 8, 204, out label);
			form.DurationLabel = label;
			form.EnabledLabel = NewLabel(8, 233, 150, 17);
			form.EnabledLabel.Text = "Boost";
			form.EnabledBox = new CheckBox();
			form.EnabledBox.Location = new Point(163, 230);
			form.EnabledBox.Text = "Enabled";
			form.SaveButton = new Button();
			form.SaveButton.Text = "Calculate VE";
			form.SaveButton.Location = new Point(8, 262);
			form.SaveButton.Width = 120;
			form.SaveButton.Enabled = false;
			form.SaveButton.Click += form.OnSaveClicked;
			form.OptionsPanel.Controls.AddRange(new Control[] { form.EnabledLabel, form.EnabledBox, form.SaveButton });
			form.TableGrid = new Control2();
			form.TableGrid.Dock = DockStyle.Fill;
			form.Controls.Add(form.TableGrid);
			form.Controls.Add(form.OptionsPanel);
			form.Controls.Add(form.SecondaryToolStrip);
			form.Controls.Add(form.ActionToolStrip);
			form.ResumeLayout(false);
		}
			// ---- scale parameters ----

		/// <summary>
		/// The tune's scale target: its first master controller.
		/// </summary>
		internal static ns16.Class43 CreateScaleTarget(ProjectModel project)
		{
			return new ns16.Class43(project.ilist_0[0].master);
		}

		/// <summary>
		/// The values entered (a box that does not read as a number gives NaN) and the boost
		/// reference.
		/// </summary>
		internal static ns16.ScaleParameters ReadScaleParameters(ns16.Form11 form)
		{
			ns16.ScaleParameters parameters = new ns16.ScaleParameters();
			parameters.injectorFlow = ReadNumber(form.FirstValueBox.Text);
			parameters.ratedPressure = ReadNumber(form.SecondValueBox.Text);
			parameters.fuelPressure = ReadNumber(form.ThirdValueBox.Text);
			parameters.boostReferenced = form.BoostCheck.Checked;
			return parameters;
		}

		private static double ReadNumber(string text)
		{
			double value;
			return double.TryParse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out value) ? value : double.NaN;
		}

		/// <summary>
		/// The scale window: the two modes (multiplier, values), the value boxes with their
		/// allowed ranges, the sections and Apply.
		/// </summary>
		internal static void InitializeScaleParameters(ns16.Form11 form)
		{
			form.SuspendLayout();
			form.Text = "Scale Parameters";
			form.ClientSize = new Size(460, 330);
			form.MultiplierRadio = NewRadio(12, 12, form.OnModeChanged);
			form.MultiplierRadio.Text = "Multiplier";
			form.MultiplierRadio.Width = 120;
			form.MultiplierLabel = NewLabel(140, 15, 70, 17);
			form.MultiplierLabel.Text = "Multiplier";
			form.MultiplierBox = new TextBox();
			form.MultiplierBox.Location = new Point(215, 12);
			form.MultiplierBox.Text = "1";
			form.ValuesRadio = NewRadio(12, 44, form.OnModeChanged);
			form.ValuesRadio.Text = "Injector values";
			form.ValuesRadio.Width = 120;
			string[] limits = { ns16.Class43.limits[0] + " - " + ns16.Class43.limits[1], ns16.Class43.limits[2] + " - " + ns16.Class43.limits[3], ns16.Class43.limits[2] + " - " + ns16.Class43.limits[3] };
			form.FirstValueLabel = NewLabel(215, 72, 100, 17);
			form.FirstValueLabel.Text = "Value";
			form.SecondValueLabel = NewLabel(325, 72, 100, 17);
			form.SecondValueLabel.Text = "Allowed";
			form.FirstLimitLabel = NewLabel(12, 95, 200, 17);
			form.FirstLimitLabel.Text = "Injector flow (lb/h)";
			form.FirstValueBox = new TextBox();
			form.FirstValueBox.Location = new Point(215, 92);
			form.FirstLimitBox = new TextBox();
			form.FirstLimitBox.Location = new Point(325, 92);
			form.SecondLimitLabel = NewLabel(12, 121, 200, 17);
			form.SecondLimitLabel.Text = "Rated fuel pressure (kPa)";
			form.SecondValueBox = new TextBox();
			form.SecondValueBox.Location = new Point(215, 118);
			form.SecondLimitBox = new TextBox();
			form.SecondLimitBox.Location = new Point(325, 118);
			form.ThirdLabel = NewLabel(12, 147, 200, 17);
			form.ThirdLabel.Text = "Fuel pressure (kPa)";
			form.ThirdValueBox = new TextBox();
			form.ThirdValueBox.Location = new Point(215, 144);
			form.ThirdLimitBox = new TextBox();
			form.ThirdLimitBox.Location = new Point(325, 144);
			TextBox[] limitBoxes = { form.FirstLimitBox, form.SecondLimitBox, form.ThirdLimitBox };
			for (int i = 0; i < limitBoxes.Length; i++)
			{
				limitBoxes[i].ReadOnly = true;
				limitBoxes[i].Text = limits[i];
			}
			foreach (TextBox box in new TextBox[] { form.FirstValueBox, form.SecondValueBox, form.ThirdValueBox })
			{
				box.TextChanged += form.PreviewScale;
			}
			form.BoostCheck = new CheckBox();
			form.BoostCheck.Text = "Fuel pressure referenced to manifold pressure";
			form.BoostCheck.Location = new Point(12, 174);
			form.BoostCheck.Width = 400;
			form.SectionPanel = new Panel();
			form.SectionPanel.Location = new Point(12, 204);
			form.SectionPanel.Size = new Size(430, 60);
			form.CalibrationCheck = new CheckBox();
			form.CalibrationCheck.Text = "Injector flow table";
			form.CalibrationCheck.Location = new Point(0, 4);
			form.CalibrationCheck.Width = 300;
			form.CalibrationCheck.Checked = true;
			form.MapCheck = new CheckBox();
			form.MapCheck.Text = "Base fuel table";
			form.MapCheck.Location = new Point(0, 30);
			form.MapCheck.Width = 300;
			form.SectionPanel.Controls.AddRange(new Control[] { form.CalibrationCheck, form.MapCheck });
			form.ButtonPanel = new Panel();
			form.ButtonPanel.Dock = DockStyle.Bottom;
			form.ButtonPanel.Height = 40;
			form.ApplyButton = NewButton("Apply", 360, 8, DialogResult.None);
			form.ApplyButton.Click += form.ApplyScale;
			form.ButtonPanel.Controls.Add(form.ApplyButton);
			form.Controls.AddRange(new Control[] { form.MultiplierRadio, form.MultiplierLabel, form.MultiplierBox, form.ValuesRadio, form.FirstValueLabel, form.SecondValueLabel, form.FirstLimitLabel, form.FirstValueBox, form.FirstLimitBox, form.SecondLimitLabel, form.SecondValueBox, form.SecondLimitBox, form.ThirdLabel, form.ThirdValueBox, form.ThirdLimitBox, form.BoostCheck, form.SectionPanel, form.ButtonPanel });
			form.ResumeLayout(false);
		}
			// ---- virtual torque ----

		/// <summary>
		/// An axis entry changed: the tables are rebuilt (after asking, when edits would be lost).
		/// </summary>
		internal static void RebuildTablesOnAxisChange(ns32.Form13 form)
		{
			if (form.loading || form.tables.Count == 0)
			{
				return;
			}
			if (form.saveButton.Enabled && !ConfirmDiscardChanges(form))
			{
				return;
			}
			form.ResetTables();
		}

		/// <summary>
		/// Asks whether uncalculated edits may be dropped.
		/// </summary>
		internal static bool ConfirmDiscardChanges(ns32.Form13 form)
		{
			return MessageBox.Show(form, "Uncalculated changes will be lost. Continue?", "Unsaved Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}

		/// <summary>
		/// Fits the tables' columns and redraws their charts.
		/// </summary>
		internal static void FitAndRedrawTables(ns32.Form13 form)
		{
			foreach (KeyValuePair<int, Control2> current in form.tables)
			{
				AutoSizeColumns(current.Value);
				RedrawChart(current.Value);
			}
		}

		/// <summary>
		/// After the tables are built: the unit shown and whether the decimals can go down.
		/// </summary>
		internal static void UpdateUnitStatus(ns32.Form13 form)
		{
			CalcResult units = form.tables[0].GetDisplayFormat();
			form.unitLabel.Text = units.GetUnit().GetSymbol();
			form.previousUnitButton.Enabled = units.decimals > 0;
		}

		internal static void SetDecimals(int decimals, ns32.Form13 form)
		{
			form.ApplyUnitChange(new CalcResult(form.tables[0].GetDisplayFormat().GetUnit(), (byte)Math.Max(decimals, 0)));
		}

		/// <summary>
		/// Forgets the chosen virtual torque unit (back to the default).
		/// </summary>
		internal static void ResetVirtualTorqueUnit(DisplaySettings settings)
		{
			settings.calcResult_0 = null;
			settings.Save();
		}

		/// <summary>
		/// The width of a table's grid contents.
		/// </summary>
		internal static int GetGridContentWidth(Control2 control)
		{
			int width = 0;
			for (int j = 0; j < control.c1FlexGrid_0.Cols.Count; j++)
			{
				width += control.c1FlexGrid_0.Cols[j].Width;
			}
			return width;
		}

		internal static void SetToolbarsEnabled(bool enabled, ns32.Form13 form)
		{
			form.mainToolStrip.Enabled = enabled;
			form.viewToolStrip.Enabled = enabled;
		}

		private static NumericUpDown NewNumber(int x, int y, decimal maximum, decimal value, EventHandler changed)
		{
			NumericUpDown box = new NumericUpDown();
			box.Location = new Point(x, y);
			box.Width = 70;
			box.Maximum = maximum;
			box.Value = value;
			box.ValueChanged += changed;
			return box;
		}

		/// <summary>
		/// The virtual torque window: tool bars, the profile and axes panel and the tables' panel.
		/// </summary>
		internal static void InitializeVirtualTorque(ns32.Form13 form)
		{
			form.SuspendLayout();
			form.Text = "Virtual Torque";
			form.ClientSize = new Size(1000, 700);
			form.mainToolStrip = new ToolStrip();
			form.previousUnitButton = NewToolButton("-.0", form.OnPreviousSegmentClick);
			form.toolButton1 = NewToolButton("+.0", form.OnNextSegmentClick);
			form.toolButton2 = NewToolButton("Fill", form.OnEnableAllClick);
			form.toolButton3 = NewToolButton("Fill rows", form.OnEnableRowsClick);
			form.toolButton4 = NewToolButton("Fill columns", form.OnEnableColumnsClick);
			form.toolButton5 = NewToolButton("Smooth", form.OnShowAllClick);
			form.toolButton6 = NewToolButton("Smooth rows", form.OnShowRowsClick);
			form.toolButton7 = NewToolButton("Smooth columns", form.OnShowColumnsClick);
			form.mainToolStrip.Items.AddRange(new ToolStripItem[] { form.previousUnitButton, form.toolButton1, form.toolButton2, form.toolButton3, form.toolButton4, form.toolButton5, form.toolButton6, form.toolButton7 });
			form.viewToolStrip = new ToolStrip();
			form.viewButton1 = NewToolButton("Import", form.OnFutureFeatureOneClick);
			form.viewButton2 = NewToolButton("Export", form.OnFutureFeatureTwoClick);
			form.viewButton3 = NewToolButton("Print", form.OnFutureFeatureThreeClick);
			form.viewSeparator1 = new ToolStripSeparator();
			form.commitButton = NewToolButton("Calculate", form.OnCalculateClick);
			form.commitButton.Enabled = false;
			form.viewSeparator2 = new ToolStripSeparator();
			form.viewButton4 = NewToolButton("Grid", form.OnSetUnitOneClick);
			form.viewButton5 = NewToolButton("Grid and chart", form.OnSetUnitTwoClick);
			form.viewSeparator3 = new ToolStripSeparator();
			form.viewButton6 = NewToolButton("Chart", form.OnSetUnitThreeClick);
			form.viewButton7 = NewToolButton("Show cell", form.OnShowActionClick);
			form.viewButton8 = NewToolButton("", null);
			form.viewButton8.Visible = false;
			form.viewTextBox = new ToolStripTextBox();
			form.viewTextBox.Visible = false;
			form.statusLabel = new ToolStripLabel();
			form.viewToolStrip.Items.AddRange(new ToolStripItem[] { form.viewButton1, form.viewButton2, form.viewButton3, form.viewSeparator1, form.commitButton, form.viewSeparator2, form.viewButton4, form.viewButton5, form.viewSeparator3, form.viewButton6, form.viewButton7, form.viewButton8, form.viewTextBox, form.statusLabel });
			form.axisPanel = new Panel();
			form.axisPanel.Dock = DockStyle.Left;
			form.axisPanel.Width = 240;
			form.profileLabel = NewLabel(8, 8, 100, 17);
			form.profileLabel.Text = "Profile";
			form.profileBox = new ComboBox();
			form.profileBox.DropDownStyle = ComboBoxStyle.DropDownList;
			form.profileBox.Location = new Point(8, 28);
			form.profileBox.Width = 220;
			form.profileBox.SelectedIndexChanged += form.RefreshAxisOptions;
			form.axisLabel = NewLabel(8, 60, 220, 17);
			form.axisLabel.Text = "X Axis - RPM";
			form.axisCaption1 = NewLabel(8, 83, 80, 17);
			form.axisCaption1.Text = "Minimum";
			form.axisBox1 = NewNumber(100, 80, 10000m, 400m, form.OnSizeOneChanged);
			form.axisCaption2 = NewLabel(8, 109, 80, 17);
			form.axisCaption2.Text = "Maximum";
			form.axisBox2 = NewNumber(100, 106, 10000m, 6400m, form.OnSizeTwoChanged);
			form.axisCaption3 = NewLabel(8, 135, 80, 17);
			form.axisCaption3.Text = "Step";
			form.axisBox3 = NewNumber(100, 132, 2000m, 400m, form.OnSizeThreeChanged);
			form.axisCaption4 = NewLabel(175, 135, 40, 17);
			form.axisCaption4.Text = "rpm";
			form.yAxisLabel = NewLabel(8, 165, 220, 17);
			form.axisCaption5 = NewLabel(8, 188, 80, 17);
			form.axisCaption5.Text = "Minimum";
			form.yAxisMinimumBox = NewNumber(100, 185, 100m, 0m, form.OnSizeFourChanged);
			form.axisCaption6 = NewLabel(8, 214, 80, 17);
			form.axisCaption6.Text = "Maximum";
			form.yAxisMaximumBox = NewNumber(100, 211, 400m, 100m, form.OnSizeFiveChanged);
			form.axisCaption7 = NewLabel(8, 240, 80, 17);
			form.axisCaption7.Text = "Step";
			form.yAxisStepBox = NewNumber(100, 237, 50m, 10m, form.OnSizeSixChanged);
			form.yAxisStepBox.Minimum = 1m;
			form.axisCaption8 = NewLabel(8, 272, 220, 17);
			form.axisCaption8.Text = "Spark advance of the two tables (°)";
			form.firstStepBox = new ComboBox();
			form.firstStepBox.DropDownStyle = ComboBoxStyle.DropDownList;
			form.firstStepBox.Location = new Point(8, 292);
			form.firstStepBox.Width = 70;
			form.firstStepBox.SelectedIndexChanged += form.OnSizeSevenChanged;
			form.secondStepBox = new ComboBox();
			form.secondStepBox.DropDownStyle = ComboBoxStyle.DropDownList;
			form.secondStepBox.Location = new Point(100, 292);
			form.secondStepBox.Width = 70;
			form.secondStepBox.SelectedIndexChanged += form.OnSizeEightChanged;
			form.applyToAllBox = new CheckBox();
			form.applyToAllBox.Text = "Fill and smooth all tables";
			form.applyToAllBox.Location = new Point(8, 322);
			form.applyToAllBox.Width = 220;
			form.applyToAllBox.Checked = true;
			form.axisButton = new Button();
			form.axisButton.Text = "Rebuild";
			form.axisButton.Location = new Point(8, 352);
			form.axisButton.Click += form.OnSizeNineChanged;
			form.saveButton = new Button();
			form.saveButton.Text = "Undo";
			form.saveButton.Location = new Point(100, 352);
			form.saveButton.Enabled = false;
			form.saveButton.Click += form.OnSaveClick;
			form.unitLabel = NewLabel(8, 385, 220, 17);
			form.axisPanel.Controls.AddRange(new Control[] { form.profileLabel, form.profileBox, form.axisLabel, form.axisCaption1, form.axisBox1, form.axisCaption2, form.axisBox2, form.axisCaption3, form.axisBox3, form.axisCaption4, form.yAxisLabel, form.axisCaption5, form.yAxisMinimumBox, form.axisCaption6, form.yAxisMaximumBox, form.axisCaption7, form.yAxisStepBox, form.axisCaption8, form.firstStepBox, form.secondStepBox, form.applyToAllBox, form.axisButton, form.saveButton, form.unitLabel });
			form.tablePanel = new Panel();
			form.tablePanel.Dock = DockStyle.Fill;
			form.tablePanel.AutoScroll = true;
			form.Controls.Add(form.tablePanel);
			form.Controls.Add(form.axisPanel);
			form.Controls.Add(form.viewToolStrip);
			form.Controls.Add(form.mainToolStrip);
			form.ResumeLayout(false);
		}
	}
}
