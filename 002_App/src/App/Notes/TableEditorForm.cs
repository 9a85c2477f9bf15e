/*
 * Edits a two-axis airflow table for a chosen scenario. The constructor reads starting inputs from
 * the data model into text boxes, and RecalculateTable parses them and fills the grid from two
 * calculations. The grid's callbacks track edits through the Calculate and Save buttons. Saving
 * writes the grid and its changed-cell mask back into the model's tables, then recomputes, which
 * turns Save off again. SaveButton.Enabled is the unsaved-changes flag that OnClosing checks, and
 * the scenario selected in OptionSelector picks which five tables are read, written and reverted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using App.Annotations;
using App.Archives;
using App.Contracts;
using C1.Win.C1FlexGrid;
using ns15;
using ns20;
using ns3;
using ns36;
using ns60;
using ns8;
using ns9;

namespace App.Notes
{
	internal sealed partial class TableEditorForm : Form
	{
		/// <summary>
		/// Data model used by every read, calculation and write-back; set once by the model-taking
		/// constructor and left null by the parameterless one.
		/// </summary>
		private readonly DataModel model;

		/// <summary>
		/// Scenario list in the same order as OptionSelector's items, so SelectedIndex picks the
		/// matching entry everywhere in this form.
		/// </summary>
		private readonly List<ScenarioOption> options;

		private IContainer components;

		internal ToolStrip ActionToolStrip;

		internal ToolStripButton FirstViewButton;

		internal ToolStripButton SecondViewButton;

		internal ToolStripButton ThirdViewButton;

		internal ToolStripSeparator ToolSeparator1;

		internal ToolStripButton FirstOverlayButton;

		internal ToolStripButton SecondOverlayButton;

		internal ToolStripButton ToolButton5;

		internal ToolStripButton ToolButton6;

		internal ToolStripButton ToolButton7;

		internal ToolStripButton ToolButton8;

		internal ToolStripButton ToolButton9;

		internal ToolStripButton ToolButton10;

		internal ToolStripButton ToolButton11;

		internal ToolStripButton ToolButton12;

		internal ToolStrip SecondaryToolStrip;

		internal ToolStripButton ToolButton13;

		internal ToolStripButton ToolButton14;

		internal ToolStripButton ToolButton15;

		internal ToolStripSeparator ToolSeparator2;

		internal ToolStripButton CalculateButton;

		internal ToolStripSeparator ToolSeparator3;

		internal ToolStripButton ToolButton17;

		internal ToolStripButton ToolButton18;

		internal ToolStripSeparator ToolSeparator4;

		internal ToolStripButton ToolButton19;

		internal ToolStripButton ToolButton20;

		internal ToolStripButton ToolButton21;

		internal ToolStripTextBox ToolTextBox;

		internal Panel OptionsPanel;

		internal ComboBox OptionSelector;

		internal Label OptionLabel;

		internal Button SaveButton;

		internal Label ConventionLabel;

		internal Control2 TableGrid;

		internal Label CurveLabel;

		internal Label PercentageLabel;

		internal Label EnabledLabel;

		internal CheckBox EnabledBox;

		internal Label ValueLabel;

		internal Label RateLabel;

		internal TextBox PercentageBox;

		internal Label FrequencyLabel;

		internal TextBox RateBox;

		internal Label DurationLabel;

		internal TextBox DurationBox;

		internal ToolStripLabel StatusLabel;

		internal TextBox ValueBox;

		internal TextBox FrequencyBox;

		/// <summary>
		/// Unit the frequency, value and rate boxes are shown and parsed in; starts as inches of
		/// mercury and may be replaced from display settings in the constructor.
		/// </summary>
		private readonly Convention<Frequency> frequencyConvention = Frequency.InchesOfMercury;

		public TableEditorForm()
		{
			// Builds the form's controls; the model-taking constructor chains here first so every
			// control exists before it is filled.
			EditorUtilities.InitializeSpeedDensity(this);
		}

		public TableEditorForm(DataModel model) : this()
		{
			// Shows the wait cursor while the model is read and the first table is computed, and
			// restores the previous cursor at the end.
			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			this.model = model;
			this.TableGrid.axesAreSeries = true;
			this.options = EditorUtilities.GetSpeedDensityScenarios(model);
			foreach (ScenarioOption option in this.options)
			{
				this.OptionSelector.Items.Add(option.name);
			}
			// Needs at least one option: setting SelectedIndex to 0 on an empty ComboBox throws
			// ArgumentOutOfRangeException, and later lookups into options rely on this index.
			this.OptionSelector.SelectedIndex = 0;
			CalcResult calcResult;
			// A unit stored in display settings for the maximum-pressure column overrides the
			// default; it is cast to Convention<Frequency>, so a unit of another kind would throw
			// InvalidCastException here.
			if (EditorUtilities.GetDisplaySettings().TryGetTableUnit(ColumnKeys.MaxPressureId, out calcResult))
			{
				this.frequencyConvention = (Convention<Frequency>)calcResult.GetUnit();
			}
			// Checked only when the boost choice's text equals exactly "Enabled", because string
			// == compares ordinally and case-sensitively.
			this.EnabledBox.Checked = (EditorUtilities.GetChoiceText(model, EditorUtilities.FindChoiceItem(model, ColumnKeys.BoostEnabledId), false) == "Enabled");
			this.DurationBox.Text = EditorUtilities.GetItemValue(model, EditorUtilities.FindValueItem(model, ColumnKeys.DisplacementId), null, false).GetValue().ToString(CultureInfo.CurrentCulture);
			// Fills the rate box with a fixed 29.91 inches of mercury converted into the display
			// unit, so it reads 29.91 when that unit is inches of mercury.
			this.RateBox.Text = new Amount(29.91, Frequency.InchesOfMercury).GetValueIn(this.frequencyConvention).ToString(CultureInfo.CurrentCulture);
			Amount storedPercentage = EditorUtilities.GetItemValue(model, EditorUtilities.FindValueItem(model, ColumnKeys.VeMultiplierId), null, false);
			// The stored multiplier is read as a fraction and shown in percent units;
			// RecalculateTable and OnSaveClicked parse the box back as percent.
			Amount percentage = new Amount(storedPercentage.GetValue(), Percentage.Fraction);
			this.PercentageBox.Text = percentage.GetValueIn(Percentage.Percent).ToString(CultureInfo.CurrentCulture);
			// Default for the frequency box: 5 for inches of mercury, 15 for kilopascals, and for
			// any other unit 5 inches of mercury converted into it.
			if (this.frequencyConvention == Frequency.InchesOfMercury)
			{
				this.FrequencyBox.Text = "5";
			}
			else if (this.frequencyConvention == Frequency.Kilopascals)
			{
				this.FrequencyBox.Text = "15";
			}
			else
			{
				this.FrequencyBox.Text = new Amount(5L, Frequency.InchesOfMercury).GetValueIn(this.frequencyConvention).ToString(CultureInfo.CurrentCulture);
			}
			// Maximum pressure is shown rounded to a whole number in the display unit; Math.Round
			// rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
			this.ValueBox.Text = Math.Round(EditorUtilities.GetItemValue(model, EditorUtilities.FindValueItem(model, ColumnKeys.MaxPressureId), null, false).GetValueIn(this.frequencyConvention)).ToString(CultureInfo.CurrentCulture);
			// Computes the first table from the filled boxes before the input and grid handlers
			// below are attached.
			this.RecalculateTable();
			EditorUtilities.AttachSpeedDensityInputHandlers(this);
			EditorUtilities.UpdateChartVisibility(this.TableGrid, this.FirstViewButton.Checked, this.SecondViewButton.Checked, this.ThirdViewButton.Checked, this.FirstOverlayButton.Checked, this.SecondOverlayButton.Checked, false);
			EditorUtilities.SetAxesEditable(this.TableGrid, true, true);
			// HasStoredTable is passed as a callback, so it is checked against whichever scenario
			// is selected at the moment it is called.
			EditorUtilities.AttachEditHandlers(() => this.HasStoredTable(), null, this.TableGrid, null, null);
			this.TableGrid.SetCellsChangedHandler(new Action<C1FlexGrid, int, int, int, int>(this.ShowChangedCount));
			// During block writes into the grid, ClearTable disables the toolbars beforehand and
			// RestoreTable re-enables them afterwards.
			this.TableGrid.SetBeforeBlockWriteHandler(new Action(this.ClearTable));
			this.TableGrid.SetAfterBlockWriteHandler(new Action(this.RestoreTable));
			this.TableGrid.SetViewActionHandler((ViewAction mode) => this.SetGridState(mode));
			// The undo key and revert both go through handlers that also update the Calculate and
			// Save buttons.
			this.TableGrid.SetUndoKeyHandler(() => this.RefreshChangeState());
			this.TableGrid.SetRevertHandler(new Action(this.ResetStoredTable));
			// Any cell edit enables Calculate and Save, which marks the form as having unsaved
			// changes.
			this.TableGrid.SetEditedHandler(new Action(this.MarkChanged));
			Cursor.Current = current;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			EditorUtilities.RedrawChart(this.TableGrid);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Only a bare Escape closes the form; with Shift, Ctrl or Alt held it goes to the base
			// handling. Closing still passes through the unsaved-changes prompt in OnClosing.
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				base.Close();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// MarkChanged sets this flag and RecalculateTable clears it.
			if (this.SaveButton.Enabled)
			{
				DialogResult dialogResult = MessageBox.Show("You have unsaved changes. Would you like to use these changes to recalculate and update the inverse?", "Unsaved Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (dialogResult == DialogResult.Yes)
				{
					// Yes saves and, if the inputs parse, recomputes, but the close is cancelled
					// either way, so the form stays open with Save off and a second close goes
					// through. No closes without saving, and Cancel keeps the form.
					this.OnSaveClicked(null, null);
					e.Cancel = true;
				}
				else if (dialogResult == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}
			base.OnClosing(e);
		}

		/// <summary>
		/// Parses all five input boxes with the current culture and runs the airflow calculation
		/// twice for the selected scenario. The run with the last argument true becomes the grid's
		/// table, and the run with false is shown over it.
		/// </summary>
		internal void RecalculateTable()
		{
			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			Measurement<Frequency> frequency;
			Measurement<Frequency> value;
			Measurement<Percentage> percentage;
			Measurement<Frequency> rate;
			Measurement<Duration> duration;
			try
			{
				// If any box fails to parse, including an empty one, the method shows a message
				// and returns, leaving the grid, status label and Save untouched.
				frequency = new Measurement<Frequency>(double.Parse(this.FrequencyBox.Text), this.frequencyConvention);
				value = new Measurement<Frequency>(double.Parse(this.ValueBox.Text), this.frequencyConvention);
				percentage = new Measurement<Percentage>(double.Parse(this.PercentageBox.Text), Percentage.Percent);
				duration = new Measurement<Duration>(double.Parse(this.DurationBox.Text), Duration.Litres);
				rate = new Measurement<Frequency>(double.Parse(this.RateBox.Text), this.frequencyConvention);
			}
			catch
			{
				Cursor.Current = current;
				MessageBox.Show("Failed to load. Check your inputs.");
				return;
			}
			Calculation<Amount, Amount> baseline = Calculator.CalculateAirflowTable(this.model, this.options[this.OptionSelector.SelectedIndex], frequency, value, this.EnabledBox.Checked, percentage, rate, duration, true);
			Calculation<Amount, Amount> adjusted = Calculator.CalculateAirflowTable(this.model, this.options[this.OptionSelector.SelectedIndex], frequency, value, this.EnabledBox.Checked, percentage, rate, duration, false);
			// Only the first row-axis value's unit is checked; when it differs from the display
			// unit, every value is converted so the row axis uses the same unit as the input
			// boxes.
			if (this.frequencyConvention != adjusted.rowAxis.values[0].GetUnit())
			{
				for (int i = 0; i < adjusted.rowAxis.values.Length; i++)
				{
					adjusted.rowAxis.values[i] = adjusted.rowAxis.values[i].ConvertTo(this.frequencyConvention);
				}
			}
			this.TableGrid.Table = baseline.ToGridTable();
			this.TableGrid.ShowValues(adjusted.ToGridTable(), 3, true, null, null, null, null);
			// Shows the unit symbol of the adjusted table's first cell, so the table needs at
			// least one cell or index [0,0] throws.
			this.StatusLabel.Text = adjusted.cells[0, 0].GetUnit().GetSymbol();
			// A fresh computation matches the model, so there is nothing left to save.
			this.SaveButton.Enabled = false;
			Cursor.Current = current;
		}

		internal void ShowUnavailableFeatureOne(object sender, EventArgs e)
		{
			MessageBox.Show("This feature will be implemented in a future release.");
		}

		internal void ShowUnavailableFeatureTwo(object sender, EventArgs e)
		{
			MessageBox.Show("This feature will be implemented in a future release.");
		}

		internal void OnPrintGridClicked(object sender, EventArgs e)
		{
			// Prints with a preview dialog, scaled to fit the page and with the last column
			// stretched; the form's title and an empty string are passed as the remaining texts.
			this.TableGrid.c1FlexGrid_0.PrintGrid("ELDEVO Editor Table", PrintGridFlags.ExtendLastCol | PrintGridFlags.FitToPage | PrintGridFlags.ShowPreviewDialog, this.Text, "");
		}

		internal void OnRecalculateClicked(object sender, EventArgs e)
		{
			// Goes through RefreshChangeState, which undoes the last grid change before updating
			// the buttons.
			this.RefreshChangeState();
		}

		internal void OnClearClicked(object sender, EventArgs e)
		{
			this.ClearTable();
		}

		internal void OnSetStateClicked(object sender, EventArgs e)
		{
			this.SetGridState(ViewAction.const_0);
		}

		internal void OnShowLevel1Clicked(object sender, EventArgs e)
		{
			EditorUtilities.ShowTab(this, 1);
		}

		internal void OnShowLevel2Clicked(object sender, EventArgs e)
		{
			EditorUtilities.ShowTab(this, 2);
		}

		internal void OnShowLevel3Clicked(object sender, EventArgs e)
		{
			EditorUtilities.ShowTab(this, 3);
		}

		/// <summary>
		/// The three view buttons act as a radio group. Clicking the one already checked does
		/// nothing; otherwise it becomes the only checked view, its overlays are set and the chart
		/// is refreshed.
		/// </summary>
		internal void OnFirstViewChecked(object sender, EventArgs e)
		{
			if (this.FirstViewButton.Checked)
			{
				return;
			}
			this.FirstViewButton.Checked = true;
			this.SecondViewButton.Checked = false;
			this.ThirdViewButton.Checked = false;
			// The first view starts with only the first overlay, while the second and third views
			// turn both overlays on.
			this.FirstOverlayButton.Checked = true;
			this.SecondOverlayButton.Checked = false;
			EditorUtilities.UpdateChartVisibility(this.TableGrid, this.FirstViewButton.Checked, this.SecondViewButton.Checked, this.ThirdViewButton.Checked, this.FirstOverlayButton.Checked, this.SecondOverlayButton.Checked, false);
		}

		internal void OnSecondViewChecked(object sender, EventArgs e)
		{
			if (this.SecondViewButton.Checked)
			{
				return;
			}
			this.FirstViewButton.Checked = false;
			this.SecondViewButton.Checked = true;
			this.ThirdViewButton.Checked = false;
			this.FirstOverlayButton.Checked = true;
			this.SecondOverlayButton.Checked = true;
			EditorUtilities.UpdateChartVisibility(this.TableGrid, this.FirstViewButton.Checked, this.SecondViewButton.Checked, this.ThirdViewButton.Checked, this.FirstOverlayButton.Checked, this.SecondOverlayButton.Checked, false);
		}

		internal void OnThirdViewChecked(object sender, EventArgs e)
		{
			if (this.ThirdViewButton.Checked)
			{
				return;
			}
			this.FirstViewButton.Checked = false;
			this.SecondViewButton.Checked = false;
			this.ThirdViewButton.Checked = true;
			this.FirstOverlayButton.Checked = true;
			this.SecondOverlayButton.Checked = true;
			EditorUtilities.UpdateChartVisibility(this.TableGrid, this.FirstViewButton.Checked, this.SecondViewButton.Checked, this.ThirdViewButton.Checked, this.FirstOverlayButton.Checked, this.SecondOverlayButton.Checked, false);
		}

		/// <summary>
		/// Acts only in the first view when the first overlay is off, and then makes it the only
		/// overlay; in other views, or when it is already on, nothing changes.
		/// </summary>
		internal void OnFirstOverlayChecked(object sender, EventArgs e)
		{
			if (this.FirstViewButton.Checked && !this.FirstOverlayButton.Checked)
			{
				this.FirstOverlayButton.Checked = true;
				this.SecondOverlayButton.Checked = false;
				EditorUtilities.UpdateChartVisibility(this.TableGrid, this.FirstViewButton.Checked, this.SecondViewButton.Checked, this.ThirdViewButton.Checked, this.FirstOverlayButton.Checked, this.SecondOverlayButton.Checked, false);
				return;
			}
		}

		internal void OnSecondOverlayChecked(object sender, EventArgs e)
		{
			if (this.SecondOverlayButton.Checked)
			{
				return;
			}
			// In the first view the two overlays are exclusive; in the other views the second
			// overlay is only shown together with the first.
			if (this.FirstViewButton.Checked)
			{
				this.FirstOverlayButton.Checked = false;
				this.SecondOverlayButton.Checked = true;
			}
			else
			{
				this.FirstOverlayButton.Checked = true;
				this.SecondOverlayButton.Checked = true;
			}
			EditorUtilities.UpdateChartVisibility(this.TableGrid, this.FirstViewButton.Checked, this.SecondViewButton.Checked, this.ThirdViewButton.Checked, this.FirstOverlayButton.Checked, this.SecondOverlayButton.Checked, false);
		}

		internal void OnPreviousPageClicked(object sender, EventArgs e)
		{
			// Asks for one fewer decimal place than the grid's current format; any lower limit is
			// left to SetDecimals.
			EditorUtilities.SetDecimals(this.TableGrid.GetDisplayFormat().decimals - 1, this);
		}

		internal void OnNextPageClicked(object sender, EventArgs e)
		{
			EditorUtilities.SetDecimals(this.TableGrid.GetDisplayFormat().decimals + 1, this);
		}

		internal void OnExpandAllClicked(object sender, EventArgs e)
		{
			// The two flags select rows and columns: both here, rows only or columns only in the
			// next two handlers, and the same for the smoothing handlers.
			EditorUtilities.FillSelection(this.TableGrid, true, true);
		}

		internal void OnExpandRowsClicked(object sender, EventArgs e)
		{
			EditorUtilities.FillSelection(this.TableGrid, true, false);
		}

		internal void OnExpandColumnsClicked(object sender, EventArgs e)
		{
			EditorUtilities.FillSelection(this.TableGrid, false, true);
		}

		internal void OnFocusAllClicked(object sender, EventArgs e)
		{
			EditorUtilities.SmoothSelection(this.TableGrid, true, true);
		}

		internal void OnFocusRowsClicked(object sender, EventArgs e)
		{
			EditorUtilities.SmoothSelection(this.TableGrid, true, false);
		}

		internal void OnFocusColumnsClicked(object sender, EventArgs e)
		{
			EditorUtilities.SmoothSelection(this.TableGrid, false, true);
		}

		internal void OnCloseClicked(object sender, EventArgs e)
		{
			EditorUtilities.CloseSpeedDensityWindow(this);
		}

		/// <summary>
		/// Parses only the percentage, duration and rate boxes; frequency and value are not read
		/// here. A failed parse shows a message and returns with Save still enabled.
		/// </summary>
		internal void OnSaveClicked(object sender, EventArgs e)
		{
			Measurement<Percentage> percentage;
			Measurement<Frequency> rate;
			Measurement<Duration> duration;
			try
			{
				percentage = new Measurement<Percentage>(double.Parse(this.PercentageBox.Text), Percentage.Percent);
				duration = new Measurement<Duration>(double.Parse(this.DurationBox.Text), Duration.Litres);
				rate = new Measurement<Frequency>(double.Parse(this.RateBox.Text), this.frequencyConvention);
			}
			catch
			{
				MessageBox.Show("Failed to calculate. Check your inputs.");
				return;
			}
			// The whole grid is captured together with a mask of the cells changed since the last
			// reset, and both go to WriteVeTables for the selected scenario.
			Calculation<Amount, Amount> calculation = this.TableGrid.ToCalculation<Amount, Amount>();
			bool[,] array = this.TableGrid.GetChangedCells();
			Calculator.WriteVeTables(this.model, this.options[this.OptionSelector.SelectedIndex], this.EnabledBox.Checked, percentage, rate, duration, calculation, array);
			// Undo history is cleared after the write, so the saved edits can no longer be undone
			// in the grid; RecalculateTable then reloads from the model and disables Save.
			EditorUtilities.ClearUndoHistory(this.TableGrid);
			this.CalculateButton.Enabled = false;
			this.RecalculateTable();
		}

		private void ClearTable()
		{
			// Runs before a block write and disables the toolbars until RestoreTable runs after
			// it.
			EditorUtilities.SetToolbarsEnabled(this, false);
		}

		private void RestoreTable()
		{
			EditorUtilities.SetToolbarsEnabled(this, true);
		}

		private bool SetGridState(ViewAction mode)
		{
			return EditorUtilities.ShowCurrentCell(this.TableGrid, mode);
		}

		/// <summary>
		/// Undoes the last grid change, then keeps Calculate and Save enabled only while undo
		/// history still has entries; for example, undoing the only edit disables both. Always
		/// returns true to the grid handler.
		/// </summary>
		private bool RefreshChangeState()
		{
			this.TableGrid.UndoLastChange();
			this.CalculateButton.Enabled =
			(this.TableGrid.history.Count != 0);
			this.SaveButton.Enabled = (this.TableGrid.history.Count != 0);
			return true;
		}

		private void ResetStoredTable()
		{
			// Revert handler: clears undo history, reverts each of the selected scenario's five
			// tables in the model, then recomputes so the grid shows the reverted values and Save
			// turns off.
			EditorUtilities.ClearUndoHistory(this.TableGrid);
			this.CalculateButton.Enabled = false;
			ScenarioOption option = this.options[this.OptionSelector.SelectedIndex];
			EditorUtilities.UndoTableChanges(this.model, EditorUtilities.FindTable(this.model, option.firstTableId));
			EditorUtilities.UndoTableChanges(this.model, EditorUtilities.FindTable(this.model, option.fifthTableId));
			EditorUtilities.UndoTableChanges(this.model, EditorUtilities.FindTable(this.model, option.secondTableId));
			EditorUtilities.UndoTableChanges(this.model, EditorUtilities.FindTable(this.model, option.thirdTableId));
			EditorUtilities.UndoTableChanges(this.model, EditorUtilities.FindTable(this.model, option.fourthTableId));
			this.RecalculateTable();
		}

		private void MarkChanged()
		{
			this.CalculateButton.Enabled = true;
			this.SaveButton.Enabled = true;
		}

		private bool HasStoredTable()
		{
			// True when at least one of the selected scenario's five tables exists in the model;
			// the || chain stops at the first match.
			ScenarioOption option = this.options[this.OptionSelector.SelectedIndex];
			return EditorUtilities.HasTable(option.firstTableId, this.model) || (EditorUtilities.HasTable(option.fifthTableId, this.model) || (EditorUtilities.HasTable(option.secondTableId, this.model) || (EditorUtilities.HasTable(option.thirdTableId, this.model) || EditorUtilities.HasTable(option.fourthTableId, this.model))));
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes designer components only on explicit disposal, not when called from the
			// finalizer path.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
