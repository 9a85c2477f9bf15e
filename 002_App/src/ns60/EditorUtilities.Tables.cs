using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using ns11;
using ns15;
using ns3;
using ns45;
using C1.Win.C1FlexGrid;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds the table windows' (ns3.Form15 and the
	/// windows built on it): their layout, the tune's tables as their grid shows them, and the
	/// members their buttons use.
	/// </summary>
	internal static partial class EditorUtilities
	{
		internal static void InitializeTableWindow(Form15 form)
		{
			form.MainToolStrip = new ToolStrip();
			form.SaveButton = NewToolButton("Save", form.ShowPlannedFeatureMessage);
			form.LoadButton = NewToolButton("Load", form.ShowPlannedFeatureNotice);
			form.ImportButton = NewToolButton("Print", form.PrintTable);
			form.FirstSeparator = new ToolStripSeparator();
			form.AddToListButton = NewToolButton("Add Favorite", form.AddTableToList);
			form.RemoveFromListButton = NewToolButton("Remove Favorite", form.RemoveTableFromList);
			form.SecondSeparator = new ToolStripSeparator();
			form.ValuesModeButton = NewToolButton("Values", form.SwitchToValuesMode);
			form.ChangesModeButton = NewToolButton("Comparison", form.SwitchToChangesMode);
			form.SelectModeButton = NewToolButton("Difference", form.SwitchToSelectMode);
			form.ThirdSeparator = new ToolStripSeparator();
			form.FourthSeparator = new ToolStripSeparator();
			form.ZoomButton = NewToolButton("Go to", form.OnViewActionClicked);
			form.UndoButton = NewToolButton("Undo", form.OnUndoClicked);
			form.FifthSeparator = new ToolStripSeparator();
			form.CopyButton = NewToolButton("Copy", form.SelectDisplayModeOne);
			form.PasteButton = NewToolButton("Paste", form.SelectDisplayModeTwo);
			form.ClearButton = NewToolButton("Revert", form.SelectDisplayModeThree);
			form.ShowHistoryButton = NewToolButton("Changed", form.OnUndoClicked);
			form.ViewToolStrip = new ToolStrip();
			form.ShowAllButton = NewToolButton("Grid", form.ApplyViewAll);
			form.ShowHighlightButton = NewToolButton("Chart", form.ApplyViewHighlight);
			form.ShowCompareButton = NewToolButton("Compare", form.ApplyViewCompare);
			form.SixthSeparator = new ToolStripSeparator();
			form.ShowRowsButton = NewToolButton("Rows", form.ApplyViewRows);
			form.RotateXButton = NewToolButton("Tilt", form.ApplyRotationX);
			form.RotateZButton = NewToolButton("Turn", form.ApplyRotationZ);
			form.ReduceButton = NewToolButton("-Dec", form.StepToPreviousLocation);
			form.ResetViewButton = NewToolButton("Lines", form.SetBothGridLines);
			form.ZoomInButton = NewToolButton("Row Lines", form.SetRowGridLines);
			form.ZoomOutButton = NewToolButton("Col Lines", form.SetColumnGridLines);
			form.GridLinesButton = NewToolButton("Mark Row", form.SetRowHighlight);
			form.HighlightButton = NewToolButton("Mark Col", form.SetColumnHighlight);
			form.PreviousLocationButton = NewToolButton("<", form.StepToPreviousLocation);
			form.NextLocationButton = NewToolButton(">", form.StepToNextLocation);
			form.SearchBox = new ToolStripTextBox();
			form.StatusLabel = new ToolStripLabel();
			form.TableView = new Control2();
			form.SuspendLayout();
			form.ShowAllButton.Checked = true;
			form.ShowRowsButton.Checked = true;
			form.SearchBox.ReadOnly = true;
			form.StatusLabel.MouseDown += form.CycleToNextItem;
			form.MainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			form.MainToolStrip.Items.AddRange(new ToolStripItem[]
			{
				form.SaveButton, form.LoadButton, form.ImportButton, form.FirstSeparator, form.AddToListButton, form.RemoveFromListButton,
				form.SecondSeparator, form.ValuesModeButton, form.ChangesModeButton, form.SelectModeButton, form.ThirdSeparator,
				form.ZoomButton, form.FourthSeparator, form.UndoButton, form.ShowHistoryButton, form.FifthSeparator, form.CopyButton,
				form.PasteButton, form.ClearButton
			});
			form.ViewToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			form.ViewToolStrip.Dock = DockStyle.Bottom;
			form.ViewToolStrip.Items.AddRange(new ToolStripItem[]
			{
				form.ShowAllButton, form.ShowHighlightButton, form.ShowCompareButton, form.SixthSeparator, form.ShowRowsButton,
				form.RotateXButton, form.RotateZButton, form.ResetViewButton, form.ZoomInButton, form.ZoomOutButton,
				form.GridLinesButton, form.HighlightButton, form.ReduceButton, form.PreviousLocationButton, form.NextLocationButton,
				form.SearchBox, form.StatusLabel
			});
			form.TableView.Dock = DockStyle.Fill;
			form.Controls.Add(form.TableView);
			form.Controls.Add(form.ViewToolStrip);
			form.Controls.Add(form.MainToolStrip);
			form.ClientSize = new Size(760, 420);
			form.ShowIcon = false;
			form.StartPosition = FormStartPosition.Manual;
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		/// <summary>
		/// The window's buttons as it opens: the favorites' buttons by whether the table is one,
		/// the mode buttons by whether there is a comparison.
		/// </summary>
		internal static void UpdateTableWindowButtons(Form15 form)
		{
			bool favorite = GetFavorites(GetDisplaySettings()).Contains(form.Table.id);
			form.AddToListButton.Enabled = !favorite;
			form.RemoveFromListButton.Enabled = favorite;
			bool comparison = form.ActiveModel != null;
			form.ValuesModeButton.Enabled = comparison;
			form.ChangesModeButton.Enabled = comparison;
			form.SelectModeButton.Enabled = comparison;
			form.ValuesModeButton.Checked = comparison && form.TableView.editMode == ns49.EditMode.const_1;
			form.ChangesModeButton.Checked = comparison && form.TableView.editMode == ns49.EditMode.const_2;
			form.SelectModeButton.Checked = comparison && form.TableView.editMode == ns49.EditMode.const_3;
			form.ShowCompareButton.Enabled = comparison;
			form.ShowHistoryButton.Enabled = form.TableView.history.Count != 0;
		}

		/// <summary>
		/// The favorites (ids of the items), as a list the caller may change.
		/// </summary>
		internal static IList<int> GetFavorites(DisplaySettings settings)
		{
			return new List<int>(settings.favorites);
		}

		/// <summary>
		/// A table of the model as the table windows' grid shows it: each cell an amount in the
		/// table's unit, the axes amounts in theirs (a position where the axis has no values);
		/// from the tune as it was opened when original is set.
		/// </summary>
		internal static Calculation<object, object> BuildTableGrid(DataModel model, DataSource source, ns2.Holding table, bool original)
		{
			IAxisValue unit = GetUnitBySymbol(source.unit);
			IAxisValue rowUnit = GetUnitBySymbol(source.rowAxisUnit);
			IAxisValue columnUnit = GetUnitBySymbol(source.columnAxisUnit);
			Device device = original ? model.originalDevice : model.device;
			object[] rows = new object[source.rowCount];
			object[] columns = new object[source.columnCount];
			object[,] cells = new object[source.rowCount, source.columnCount];
			for (int i = 0; i < source.rowCount; i++)
			{
				rows[i] = new Amount(i < source.rowAxis.Length ? source.rowAxis[i] : i, rowUnit);
				for (int j = 0; j < source.columnCount; j++)
				{
					cells[i, j] = new Amount(source.GetValue(device, i, j), unit);
				}
			}
			for (int j = 0; j < source.columnCount; j++)
			{
				columns[j] = new Amount(j < source.columnAxis.Length ? source.columnAxis[j] : j, columnUnit);
			}
			return new Calculation<object, object>(rows, columns, cells);
		}

		/// <summary>
		/// The comparison model's grid of the table.
		/// </summary>
		internal static Calculation<object, object> BuildComparisonTableGrid(bool original, ns2.Holding table, DataModel model)
		{
			return BuildTableGrid(model, FindTable(model, table.id), table, original);
		}

		/// <summary>
		/// The model's value of the table at the row and column, in the table's unit.
		/// </summary>
		internal static Amount GetTableCellAmount(int row, DataModel model, bool original, int column, DataSource source, ns2.Holding table)
		{
			return new Amount(source.GetValue(original ? model.originalDevice : model.device, row, column), GetUnitBySymbol(source.unit));
		}

		/// <summary>
		/// The comparison model's value of the table at the row and column, in the table's unit.
		/// </summary>
		internal static Amount GetComparisonCellAmount(int id, int row, ns2.Holding table, DataModel model, bool original, int column)
		{
			return GetTableCellAmount(row, model, original, column, FindTable(model, id), table);
		}

		/// <summary>
		/// True when the tune's controller holds the table, so it can be edited.
		/// </summary>
		internal static bool CanEditTable(DataSource source, DataModel model)
		{
			bool present;
			model.CanSelect(source, out present);
			return present;
		}

		/// <summary>
		/// The chart's height in the window (kept with the window's view).
		/// </summary>
		internal static int GetChartHeight(Control2 control)
		{
			return control.c1Chart3D_0.Height;
		}

		internal static void SetChartHeight(Control2 control, int height)
		{
			control.c1Chart3D_0.Height = height;
		}

		/// <summary>
		/// Shows the values with the number of decimals (0 to 6); any other number is ignored.
		/// </summary>
		internal static void SetDecimals(Form15 form, int decimals)
		{
			if (decimals < 0 || decimals > 6)
			{
				return;
			}
			form.ApplyLocation(new CalcResult(form.TableView.GetDisplayFormat().GetUnit(), (byte)decimals));
		}

		/// <summary>
		/// While a change runs over many cells the window shows it is busy.
		/// </summary>
		internal static void SetTableWindowIdle(Form15 form, bool enabled)
		{
			form.UseWaitCursor = !enabled;
		}

		/// <summary>
		/// Writes a value (in the shown unit) into the grid's cell at column x, row y; the owner
		/// hears of it as of an edit.
		/// </summary>
		internal static void WriteCellValue(Control2 control, int x, int y, double value, bool notify, double reference)
		{
			control.SetCellValue(y, x, value);
			control.FillGrid();
			if (notify)
			{
				control.cellsChangedHandler?.Invoke(control.c1FlexGrid_0, x + 1, y + 1, x + 1, y + 1);
				control.editedHandler?.Invoke();
			}
		}

		/// <summary>
		/// The clipboard buttons: 1 copies the selected cells as text (tab between columns, a line
		/// a row), 2 pastes such text from the selected cell on, 3 puts the table back as the tune
		/// was opened.
		/// </summary>
		internal static void RunClipboardCommand(Form15 form, int operation)
		{
			Control2 control = form.TableView;
			CellRange range = control.c1FlexGrid_0.Selection;
			int row = Math.Max(Math.Min(range.r1, range.r2), 1) - 1;
			int column = Math.Max(Math.Min(range.c1, range.c2), 1) - 1;
			if (operation == 1)
			{
				StringBuilder text = new StringBuilder();
				for (int i = row; i <= Math.Max(range.r1, range.r2) - 1; i++)
				{
					List<string> line = new List<string>();
					for (int j = column; j <= Math.Max(range.c1, range.c2) - 1; j++)
					{
						line.Add(Math.Round(control.GetShownValue(i, j), control.decimals).ToString(CultureInfo.CurrentCulture));
					}
					text.AppendLine(string.Join("\t", line));
				}
				try
				{
					Clipboard.SetText(text.ToString());
				}
				catch (System.Runtime.InteropServices.ExternalException)
				{
				}
			}
			else if (operation == 2)
			{
				string text;
				try
				{
					text = Clipboard.GetText();
				}
				catch (System.Runtime.InteropServices.ExternalException)
				{
					return;
				}
				PasteText(control, row, column, text);
			}
			else if (operation == 3)
			{
				control.revertHandler?.Invoke();
			}
		}

		/// <summary>
		/// Writes text of numbers (tab between columns, a line a row) into the grid from the row
		/// and column on, as far as the table goes; what isn't a number is skipped.
		/// </summary>
		private static void PasteText(Control2 control, int row, int column, string text)
		{
			string[] lines = text.Replace("\r", "").Split('\n');
			int rows = control.Table.cells.GetLength(0);
			int columns = control.Table.cells.GetLength(1);
			int lastRow = row;
			int lastColumn = column;
			for (int i = 0; i < lines.Length && row + i < rows; i++)
			{
				string[] numbers = lines[i].Split('\t');
				for (int j = 0; j < numbers.Length && column + j < columns; j++)
				{
					double value;
					if (double.TryParse(numbers[j], NumberStyles.Float, CultureInfo.CurrentCulture, out value))
					{
						control.SetCellValue(row + i, column + j, value);
						lastRow = Math.Max(lastRow, row + i);
						lastColumn = Math.Max(lastColumn, column + j);
					}
				}
			}
			control.FillGrid();
			control.cellsChangedHandler?.Invoke(control.c1FlexGrid_0, column + 1, row + 1, lastColumn + 1, lastRow + 1);
			control.editedHandler?.Invoke();
		}
			/// <summary>
		/// The values of a selector as amounts in its unit.
		/// </summary>
		private static ItemList<object> SelectorItems(Class2541 selector)
		{
			IAxisValue unit = GetUnitBySymbol(selector.unit);
			return new ItemList<object>(Array.ConvertAll(selector.values, v => (object)new Amount(v, unit)));
		}

		internal static ItemList<object> GetSliceItems(CoefficientSource source, Device device)
		{
			return SelectorItems(source.selector);
		}

		internal static ItemList<object> GetFirstSliceItems(ValueTable source, Device device)
		{
			return SelectorItems(source.selector);
		}

		internal static ItemList<object> GetSecondSliceItems(ValueTable source, Device device)
		{
			return SelectorItems(source.secondSelector);
		}

		/// <summary>
		/// The fewest decimals (at most max) that show each of the values as it is.
		/// </summary>
		internal static int GetNeededDecimals(List<double> values, int max)
		{
			int decimals = 0;
			foreach (double value in values)
			{
				while (decimals < max && Math.Abs(Math.Round(value, Math.Min(decimals, 15)) - value) > 1E-09)
				{
					decimals++;
				}
			}
			return decimals;
		}

		/// <summary>
		/// The slice at the index of a table of slices, as the grid shows it.
		/// </summary>
		internal static Calculation<object, object> BuildSliceGrid(CoefficientSource source, Device device, int index)
		{
			DataSource slice = source.GetSlice(Math.Max(index, 0));
			return SliceGrid(slice, device);
		}

		internal static Calculation<object, object> BuildSliceGrid(ValueTable source, Device device, int first, int second)
		{
			DataSource slice = source.GetSlice(Math.Max(first, 0) * source.secondSelector.values.Length + Math.Max(second, 0));
			return SliceGrid(slice, device);
		}

		private static Calculation<object, object> SliceGrid(DataSource source, Device device)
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
					cells[i, j] = new Amount(source.GetValue(device, i, j), unit);
				}
			}
			for (int j = 0; j < source.columnCount; j++)
			{
				columns[j] = new Amount(j < source.columnAxis.Length ? source.columnAxis[j] : j, columnUnit);
			}
			return new Calculation<object, object>(rows, columns, cells);
		}

		private static Panel NewSelectorPanel(int height)
		{
			Panel panel = new Panel();
			panel.Dock = DockStyle.Top;
			panel.Height = height;
			return panel;
		}

		private static ComboBox NewSelectorBox(int x, int y)
		{
			ComboBox box = new ComboBox();
			box.DropDownStyle = ComboBoxStyle.DropDownList;
			box.Location = new Point(x, y);
			box.Size = new Size(120, 21);
			return box;
		}

		internal static void InitializeSliceSelector(ns30.Form16 form)
		{
			form.valueLabel = NewLabel(4, 7, 80, 16);
			form.valueLabel.Text = "Slice:";
			form.valueBox = NewSelectorBox(88, 4);
			form.sourceLabel = NewLabel(216, 7, 200, 16);
			form.valueBox.SelectedIndexChanged += form.OnApplySegmentClick;
			Panel panel = NewSelectorPanel(30);
			panel.Controls.AddRange(new Control[] { form.valueLabel, form.valueBox, form.sourceLabel });
			form.Controls.Add(panel);
		}

		internal static void InitializeSliceSelector(ns10.Form17 form)
		{
			form.firstCaptionLabel = NewLabel(4, 7, 80, 16);
			form.firstCaptionLabel.Text = "First slice:";
			form.firstComboBox = NewSelectorBox(88, 4);
			form.firstNameLabel = NewLabel(216, 7, 200, 16);
			form.secondCaptionLabel = NewLabel(4, 33, 80, 16);
			form.secondCaptionLabel.Text = "Second slice:";
			form.secondComboBox = NewSelectorBox(88, 30);
			form.secondNameLabel = NewLabel(216, 33, 200, 16);
			form.firstComboBox.SelectedIndexChanged += form.OnApplyClicked;
			form.secondComboBox.SelectedIndexChanged += form.OnOkClicked;
			Panel panel = NewSelectorPanel(56);
			panel.Controls.AddRange(new Control[] { form.firstCaptionLabel, form.firstComboBox, form.firstNameLabel, form.secondCaptionLabel, form.secondComboBox, form.secondNameLabel });
			form.Controls.Add(panel);
		}
	}
}
