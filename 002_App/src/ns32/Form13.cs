/*
 * Dialog that builds calibration tables from a CalibrationModel made from a data model, letting
 * the user pick a profile, two spark-advance steps and Y-axis limits. The tables are kept in a
 * dictionary keyed by int, and the entry at key 0 gives the display format used for unit changes.
 * The loading flag blocks RefreshAxisOptions while the constructor or the axis setup is changing
 * controls. saveButton.Enabled marks unsaved changes, which are checked before a close and before
 * a profile change. Most grid and toolbar work is handed to EditorUtilities with this form passed
 * along.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ns36;
using ns60;
using ns63;
using ns15;
using App.Contracts;
using ns6;
using ns3;
using ns2;
using ns11;

namespace ns32
{
	/// <summary>Dialog for recalculating coefficient tables.</summary>
	internal sealed partial class Form13 : Form
	{
		/// <summary>
		/// Set only by the constructor that takes a model; the parameterless constructor leaves it
		/// null.
		/// </summary>
		private readonly CalibrationModel calibration;

		/// <summary>The current unit details of the form.</summary>
		private CalcResult currentUnits;

		/// <summary>Do not calculate changes until form has loaded.</summary>
		internal bool loading;

		/// <summary>The currently selected table.</summary>
		internal Control2 selectedTable;

		/// <summary>The tables.</summary>
		internal readonly Dictionary<int, Control2> tables = new Dictionary<int, Control2>();

		#region Designer auto-generated fields, properties and methods.

		private IContainer components;

		internal Panel tablePanel;

		internal Button saveButton;

		internal ComboBox profileBox;

		internal Label profileLabel;

		internal Label unitLabel;

		internal Label axisLabel;

		internal ToolStrip mainToolStrip;

		internal ToolStripButton previousUnitButton;

		internal ToolStripButton toolButton1;

		internal ToolStripButton toolButton2;

		internal ToolStripButton toolButton3;

		internal ToolStripButton toolButton4;

		internal ToolStripButton toolButton5;

		internal ToolStripButton toolButton6;

		internal ToolStripButton toolButton7;

		internal ToolStrip viewToolStrip;

		internal ToolStripButton viewButton1;

		internal ToolStripButton viewButton2;

		internal ToolStripButton viewButton3;

		internal ToolStripSeparator viewSeparator1;

		internal ToolStripButton commitButton;

		internal ToolStripSeparator viewSeparator2;

		internal ToolStripButton viewButton4;

		internal ToolStripButton viewButton5;

		internal ToolStripSeparator viewSeparator3;

		internal ToolStripButton viewButton6;

		internal ToolStripButton viewButton7;

		internal ToolStripButton viewButton8;

		internal ToolStripTextBox viewTextBox;

		internal Panel axisPanel;

		internal Button axisButton;

		internal Label axisCaption1;

		internal Label axisCaption2;

		internal NumericUpDown axisBox1;

		internal NumericUpDown axisBox2;

		internal Label axisCaption3;

		internal Label axisCaption4;

		internal NumericUpDown axisBox3;

		internal Label axisCaption5;

		internal Label axisCaption6;

		internal NumericUpDown yAxisStepBox;

		internal NumericUpDown yAxisMaximumBox;

		internal Label axisCaption7;

		internal Label yAxisLabel;

		internal ComboBox firstStepBox;

		/// <summary>
		/// When checked, ApplyEnable and ApplyShow act on every table instead of only
		/// selectedTable.
		/// </summary>
		internal CheckBox applyToAllBox;

		internal NumericUpDown yAxisMinimumBox;

		internal ComboBox secondStepBox;

		internal Label axisCaption8;

		internal ToolStripLabel statusLabel;

		#endregion

		/// <summary>Initializes a new instance of <see cref="Form13"/>.</summary>
		public Form13()
		{
			// The model constructor chains here, so the controls exist before they are filled.
			EditorUtilities.InitializeVirtualTorque(this);
		}

		/// <summary>
		/// Initializes a new instance of <see cref="Form13" />.
		/// </summary>
		/// <param name="model">Instance of class.</param>
		public Form13(DataModel model) : this()
		{
			// The previous cursor is saved so it can be restored once setup ends.
			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			calibration = new CalibrationModel(model);
			// With loading set, the RefreshAxisOptions call below returns at once; the real
			// refresh runs after loading is cleared.
			loading = true;
			foreach (ProfileOption current2 in calibration.profiles)
			{
				profileBox.Items.Add(current2);
			}
			// Setting SelectedIndex to 0 requires at least one profile, since a ComboBox with no
			// items rejects index 0.
			profileBox.SelectedIndex = 0;
			RefreshAxisOptions(null, null);
			foreach (double current3 in calibration.firstSparkAdvances)
			{
				// Values get one decimal and are padded to width four, so 5 becomes " 5.0" and
				// 12.5 stays "12.5".
				firstStepBox.Items.Add(current3.ToString("N1").PadLeft(4));
			}
			firstStepBox.SelectedIndex = 0;
			foreach (double current4 in calibration.secondSparkAdvances)
			{
				secondStepBox.Items.Add(current4.ToString("N1").PadLeft(4));
			}
			secondStepBox.SelectedIndex = 0;
			loading = false;
			// Now that loading is false, this sets the axis ranges and builds the tables through
			// ResetTables.
			RefreshAxisOptions(null, null);
			EditorUtilities.UpdateUnitStatus(this);
			Cursor.Current = current;
		}

		/// <summary>Raises the <see cref="E:System.Windows.Forms.Form.Load" /> event.</summary>
		/// <param name="e">The e.</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			EditorUtilities.FitAndRedrawTables(this);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Escape with no modifier goes through Close, so the unsaved-changes prompt in
			// OnClosing still runs; returning true marks the key handled.
			if (ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				Close();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Yes runs OnCalculateClick and still cancels the close, so the form stays open;
			// Cancel stops the close; No closes and drops the edits.
			if (saveButton.Enabled)
			{
				DialogResult dialogResult = MessageBox.Show("You have unsaved changes. Would you like to use these changes to recalculate and update the coefficient tables?", "Unsaved Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (dialogResult == DialogResult.Yes)
				{
					OnCalculateClick(null, null);
					e.Cancel = true;
				}
				else if (dialogResult == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}
			base.OnClosing(e);
		}

		/// <summary>Event fires when the units of measure for the form change.</summary>
		/// <param name="newUnits">The new units.</param>
		internal void ApplyUnitChange(CalcResult newUnits)
		{
			CalcResult units = tables[0].GetDisplayFormat();
			// True when the new unit differs from the one table 0 is showing, as opposed to a
			// change of decimals only.
			bool flag = units.GetUnit() != newUnits.GetUnit();
			// When newUnits.__n64bee2ee77db68a2dda1ab0f(currentUnits) is true, the saved torque
			// unit is reset; otherwise newUnits is stored in the display settings.
			if (newUnits.__n64bee2ee77db68a2dda1ab0f(currentUnits))
			{
				EditorUtilities.ResetVirtualTorqueUnit(EditorUtilities.GetDisplaySettings());
			}
			else
			{
				EditorUtilities.GetDisplaySettings().SetTorqueUnit(newUnits);
			}
			// A unit change rebuilds the tables through ResetTables, which clears undo history, so
			// pending edits are lost; a change of decimals only updates each table and keeps its
			// data.
			if (flag)
			{
				if (saveButton.Enabled)
				{
					MessageBox.Show("Uncalculated changes have been lost. Commit changes before changing units.");
				}
				ResetTables();
			}
			else
			{
				foreach (KeyValuePair<int, Control2> current in tables)
				{
					EditorUtilities.SetDecimals(current.Value, newUnits.decimals);
				}
			}
			foreach (KeyValuePair<int, Control2> current2 in tables)
			{
				EditorUtilities.AutoSizeColumns(current2.Value);
				// Width becomes the grid content width plus 300 and the height is kept, so content
				// 450 pixels wide gives 750.
				current2.Value.Size = new Size(EditorUtilities.GetGridContentWidth(current2.Value) + 300, current2.Value.Height);
				EditorUtilities.UpdateChartVisibility(current2.Value, false, false, true, true, true, false);
			}
			EditorUtilities.FitAndRedrawTables(this);
			// Enabled only while decimals is above zero.
			previousUnitButton.Enabled = (newUnits.decimals > 0);
		}

		internal void OnFutureFeatureOneClick(object sender, EventArgs e)
		{
			MessageBox.Show("This feature will be implemented in a future release.");
		}

		internal void OnFutureFeatureTwoClick(object sender, EventArgs e)
		{
			MessageBox.Show("This feature will be implemented in a future release.");
		}

		internal void OnFutureFeatureThreeClick(object sender, EventArgs e)
		{
			MessageBox.Show("This feature will be implemented in a future release.");
		}

		internal void OnSaveClick(object sender, EventArgs e)
		{
			CommitPendingChanges();
		}

		internal void OnRecalculateClick(object sender, EventArgs e)
		{
			RecalculateTables();
		}

		internal void OnShowActionClick(object sender, EventArgs e)
		{
			ApplyDisplayMode(ViewAction.const_0);
		}

		internal void OnSetUnitOneClick(object sender, EventArgs e)
		{
			ShowViewTab(1);
		}

		internal void OnSetUnitTwoClick(object sender, EventArgs e)
		{
			ShowViewTab(2);
		}

		internal void OnSetUnitThreeClick(object sender, EventArgs e)
		{
			ShowViewTab(3);
		}

		internal void OnTableMouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			// Steps the display unit to the next one in its group, wrapping from last to first;
			// with units A, B, C and C current, A is chosen. Groups with fewer than two units, a
			// unit missing from its group, and buttons other than the left one change nothing.
			ItemGroup group = EditorUtilities.FindUnitGroup(tables[0].GetDisplayFormat().GetUnit());
			if (group != null && group.GetUnits().Count >= 2)
			{
				int num;
				for (num = 0; num < group.GetUnits().Count; num++)
				{
					if (group.GetUnits()[num].Equals(tables[0].GetDisplayFormat().GetUnit()))
					{
						break;
					}
				}
				if (num == group.GetUnits().Count)
				{
					return;
				}
				ChangeAxisUnit((num == group.GetUnits().Count - 1) ? group.GetUnits()[0] : group.GetUnits()[num + 1]);
			}
		}

		internal void OnPreviousSegmentClick(object sender, EventArgs e)
		{
			// Decimals are passed as one less than table 0 shows; OnNextSegmentClick passes one
			// more.
			EditorUtilities.SetDecimals(tables[0].GetDisplayFormat().decimals - 1, this);
		}

		internal void OnNextSegmentClick(object sender, EventArgs e)
		{
			EditorUtilities.SetDecimals(tables[0].GetDisplayFormat().decimals + 1, this);
		}

		private void ApplyEnable(bool rows, bool columns)
		{
			// With applyToAllBox unchecked and no table selected, no table matches.
			foreach (KeyValuePair<int, Control2> current in tables)
			{
				if (applyToAllBox.Checked || current.Value == selectedTable)
				{
					EditorUtilities.FillSelection(current.Value, rows, columns);
				}
			}
		}

		internal void OnEnableAllClick(object sender, EventArgs e)
		{
			ApplyEnable(true, true);
		}

		internal void OnEnableRowsClick(object sender, EventArgs e)
		{
			ApplyEnable(true, false);
		}

		internal void OnEnableColumnsClick(object sender, EventArgs e)
		{
			ApplyEnable(false, true);
		}

		private void ApplyShow(bool rows, bool columns)
		{
			foreach (KeyValuePair<int, Control2> current in tables)
			{
				if (applyToAllBox.Checked || current.Value == selectedTable)
				{
					EditorUtilities.SmoothSelection(current.Value, rows, columns);
				}
			}
		}

		internal void OnShowAllClick(object sender, EventArgs e)
		{
			ApplyShow(true, true);
		}

		internal void OnShowRowsClick(object sender, EventArgs e)
		{
			ApplyShow(true, false);
		}

		internal void OnShowColumnsClick(object sender, EventArgs e)
		{
			ApplyShow(false, true);
		}

		/// <summary>
		/// Undo history is cleared before the rebuild, and commitButton is disabled because nothing
		/// is left to commit.
		/// </summary>
		internal void ResetTables()
		{
			foreach (KeyValuePair<int, Control2> current in tables)
			{
				EditorUtilities.ClearUndoHistory(current.Value);
			}
			commitButton.Enabled = false;
			BuildTables();
		}

		internal void RefreshAxisOptions(object sender, EventArgs e)
		{
			// Returns during the constructor and while this method is itself changing the axis
			// boxes.
			if (loading)
			{
				return;
			}
			// If there are unsaved changes and ConfirmDiscardChanges returns false, the current
			// axis settings and tables stay as they are.
			if (saveButton.Enabled && !EditorUtilities.ConfirmDiscardChanges(this))
			{
				return;
			}
			loading = true;
			// The four Airmass profile names get milligram ranges and the four MAP names get kPa
			// ranges; any other profile text throws NotImplementedException.
			if (!(profileBox.Text == "Airmass") && !(profileBox.Text == "E85 Airmass") && !(profileBox.Text == "DoD Airmass") && !(profileBox.Text == "DoD E85 Airmass"))
			{
				if (!(profileBox.Text == "MAP") && !(profileBox.Text == "E85 MAP") && !(profileBox.Text == "DoD MAP") && !(profileBox.Text == "DoD E85 MAP"))
				{
					throw new NotImplementedException();
				}
				yAxisLabel.Text = "Y Axis - MAP (kPa)";
				// Each box's range is set before its Value, because NumericUpDown rejects a Value
				// outside Minimum..Maximum. For MAP the defaults are 0 to 100 kPa in steps of 10.
				yAxisMinimumBox.Increment = 10m;
				yAxisMinimumBox.Maximum = 100m;
				yAxisMinimumBox.Value = 0m;
				yAxisMaximumBox.Increment = 10m;
				yAxisMaximumBox.Maximum = 400m;
				yAxisMaximumBox.Value = 100m;
				yAxisStepBox.Increment = 5m;
				yAxisStepBox.Maximum = 50m;
				yAxisStepBox.Minimum = 1m;
				yAxisStepBox.Value = 10m;
			}
			else
			{
				yAxisLabel.Text = "Y Axis - Airmass (mg)";
				// For airmass the defaults are 0 to 800 mg in steps of 100, and the step box
				// allows 50 to 400.
				yAxisMinimumBox.Increment = 50m;
				yAxisMinimumBox.Maximum = 1000m;
				yAxisMinimumBox.Value = 0m;
				yAxisMaximumBox.Increment = 50m;
				yAxisMaximumBox.Maximum = 4000m;
				yAxisMaximumBox.Value = 800m;
				yAxisStepBox.Increment = 10m;
				yAxisStepBox.Maximum = 400m;
				yAxisStepBox.Minimum = 50m;
				yAxisStepBox.Value = 100m;
			}
			loading = false;
			// Runs after loading is cleared so that the tables are rebuilt once, with the new
			// ranges.
			ResetTables();
		}

		internal void OnSizeOneChanged(object sender, EventArgs e)
		{
			// Every OnSize handler passes the change to RebuildTablesOnAxisChange in the same way.
			EditorUtilities.RebuildTablesOnAxisChange(this);
		}

		internal void OnSizeTwoChanged(object sender, EventArgs e)
		{
			EditorUtilities.RebuildTablesOnAxisChange(this);
		}

		internal void OnSizeThreeChanged(object sender, EventArgs e)
		{
			EditorUtilities.RebuildTablesOnAxisChange(this);
		}

		internal void OnSizeFourChanged(object sender, EventArgs e)
		{
			EditorUtilities.RebuildTablesOnAxisChange(this);
		}

		internal void OnSizeFiveChanged(object sender, EventArgs e)
		{
			EditorUtilities.RebuildTablesOnAxisChange(this);
		}

		internal void OnSizeSixChanged(object sender, EventArgs e)
		{
			EditorUtilities.RebuildTablesOnAxisChange(this);
		}

		internal void OnSizeSevenChanged(object sender, EventArgs e)
		{
			EditorUtilities.RebuildTablesOnAxisChange(this);
		}

		internal void OnSizeEightChanged(object sender, EventArgs e)
		{
			EditorUtilities.RebuildTablesOnAxisChange(this);
		}

		internal void OnSizeNineChanged(object sender, EventArgs e)
		{
			EditorUtilities.RebuildTablesOnAxisChange(this);
		}

		/// <summary>
		/// Called when selection changes in one of the tables.
		/// </summary>
		private void OnTableSelectionChanged(object sender, EventArgs e)
		{
			// The table raising the event becomes the target for ApplyEnable, ApplyShow and
			// ApplyDisplayMode.
			selectedTable = (Control2)sender;
		}

		private void RecalculateTables()
		{
			// Only disables the toolbars; RecalculateTablesFully enables them again.
			EditorUtilities.SetToolbarsEnabled(false, this);
		}

		private void RecalculateTablesFully()
		{
			EditorUtilities.SetToolbarsEnabled(true, this);
		}

		private bool ApplyDisplayMode(ViewAction mode)
		{
			// Returns false when no table is selected; otherwise returns what ShowCurrentCell
			// returns.
			return selectedTable != null && EditorUtilities.ShowCurrentCell(selectedTable, mode);
		}

		/// <summary>
		/// Commits the most recent pending changes of the tables.
		/// </summary>
		/// <returns>True.</returns>
		private bool CommitPendingChanges()
		{
			// First finds the latest timestamp among the last history entries of all tables. Then
			// each table undoes its last change if that change is within Control2.timeSpan_0 of
			// the latest, so edits made together across tables are undone as one group. With last
			// entries at 100 and 95 ticks and a span of 10 ticks, both are undone; an entry at 80
			// is kept.
			DateTime min = DateTime.MinValue;
			foreach (KeyValuePair<int, Control2> current in tables)
			{
				if (current.Value.history.Count != 0 && current.Value.history[current.Value.history.Count - 1].Item1 > min)
				{
					min = current.Value.history[current.Value.history.Count - 1].Item1;
				}
			}
			bool flag = false;
			foreach (KeyValuePair<int, Control2> current2 in tables)
			{
				if (current2.Value.history.Count != 0)
				{
					if (current2.Value.history[current2.Value.history.Count - 1].Item1.Ticks >= min.Ticks - Control2.timeSpan_0.Ticks)
					{
						current2.Value.UndoLastChange();
					}
					// Checked after the undo, so a table whose history just emptied no longer
					// counts as changed.
					if (current2.Value.history.Count > 0)
					{
						flag = true;
					}
				}
			}
			// Both buttons stay enabled only while some table still has history; when every
			// history is empty nothing is undone and both are disabled.
			commitButton.Enabled = flag;
			saveButton.Enabled = flag;
			return true;
		}

		private void RestoreDefaults()
		{
			foreach (KeyValuePair<int, Control2> current in tables)
			{
				EditorUtilities.ClearUndoHistory(current.Value);
			}

			commitButton.Enabled = false;

			// Profiles are reverted before BuildTables, so the rebuilt tables show the reverted
			// values; saveButton is not changed here.
			calibration.RevertProfiles();

			BuildTables();
		}

		private void EnableSaving()
		{
			// Enabling both buttons marks the form as having unsaved changes for OnClosing and
			// RefreshAxisOptions.
			commitButton.Enabled = true;

			saveButton.Enabled = true;
		}

		private bool CheckCalibration()
		{
			return calibration.HasProfiles();
		}

		private void ChangeAxisUnit(IAxisValue axis)
		{
			// Compares references, so the same unit object means no change; decimals come from
			// currentUnits, and negative values become 0 through Math.Max before the cast to byte.
			if (axis == tables[0].GetDisplayFormat().GetUnit())
			{
				return;
			}
			ApplyUnitChange(new CalcResult(axis, (byte)Math.Max(currentUnits.GetDecimals(axis), 0)));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
