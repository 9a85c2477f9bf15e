/*
 * Hosts a grid-and-chart editor for torque/inverse table pairs, one pair chosen through a combo
 * box filled from EditorUtilities.FindTorqueInversePairs. selectionEntries and the combo items are
 * added in the same order, so the combo's SelectedIndex indexes the list in revert and
 * availability checks. The model constructor wires tableEditor callbacks: edits enable calculate
 * and apply, block writes disable the toolbars while they run, the undo key steps back one change,
 * and revert rolls back the selected pair's two tables. applyButton.Enabled is the unsaved-changes
 * flag read on close and on unit change, and unit choices are stored for the torque table of every
 * pair.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ns60;
using ns11;
using ns15;
using ns3;
using ns36;
using ns45;
using ns63;

namespace ns46
{
	internal sealed partial class Form24 : Form
	{
		/// <summary>
		/// Assigned once in the model constructor; read to find the torque and inverse tables of
		/// the selected pair.
		/// </summary>
		private readonly DataModel dataModel;

		/// <summary>
		/// One entry per combo item, in item order, each carrying the torque and inverse table ids
		/// of a pair.
		/// </summary>
		private readonly List<SelectionEntry> selectionEntries;

		/// <summary>
		/// Baseline for ApplyUnit's decision to store or remove unit entries, and the source of
		/// per-axis default decimal counts in SelectAxis.
		/// </summary>
		private CalcResult defaultResult;

		private IContainer components;

		internal ToolStrip mainToolStrip;

		internal ToolStripButton pointsModeButton;

		internal ToolStripButton linesModeButton;

		internal ToolStripButton surfaceModeButton;

		internal ToolStripSeparator firstSeparator;

		internal ToolStripButton labelsButton;

		internal ToolStripButton gridLinesButton;

		internal ToolStripButton previousUnitButton;

		internal ToolStripButton addRowButton;

		internal ToolStripButton deleteRowButton;

		internal ToolStripButton copyButton;

		internal ToolStripButton pasteButton;

		internal ToolStripButton zoomInButton;

		internal ToolStripButton zoomOutButton;

		internal ToolStripButton fitToWindowButton;

		internal ToolStrip secondaryToolStrip;

		internal ToolStripButton importButton;

		internal ToolStripButton exportButton;

		internal ToolStripButton exportCsvButton;

		internal ToolStripSeparator secondSeparator;

		internal ToolStripButton calculateButton;

		internal ToolStripSeparator thirdSeparator;

		internal ToolStripButton previousPageButton;

		internal ToolStripButton nextPageButton;

		internal ToolStripSeparator fourthSeparator;

		internal ToolStripButton selectBothButton;

		internal ToolStripButton selectLeftButton;

		internal ToolStripButton selectRightButton;

		internal ToolStripTextBox searchTextBox;

		internal Panel gridPanel;

		/// <summary>
		/// Its SelectedIndex picks the entry in selectionEntries used by RevertChanges and
		/// IsSelectionAvailable.
		/// </summary>
		internal ComboBox selectionComboBox;

		internal Label selectionLabel;

		internal Button applyButton;

		internal Label unitLabel;

		internal ToolStripLabel statusLabel;

		/// <summary>
		/// Grid-and-chart editor whose undo history, display format and callbacks drive the enabled
		/// state of this form's buttons.
		/// </summary>
		internal Control2 tableEditor;

		public Form24()
		{
			// The model constructor chains here first, so tableEditor and selectionComboBox must
			// be non-null once this returns.
			EditorUtilities.InitializeTorqueInverse(this);
		}

		public Form24(DataModel model):
			this()
		{
			// The current cursor is saved so the wait cursor shown during loading can be restored
			// at the end.
			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			dataModel = model;
			tableEditor.axesAreSeries = true;
			// Combo items are added in list order so item i names selectionEntries[i].
			selectionEntries = EditorUtilities.FindTorqueInversePairs(model);
			foreach (SelectionEntry entry in selectionEntries)
			{
				selectionComboBox.Items.Add(entry.name);
			}
			// Picks the first pair; this needs at least one entry, since index 0 does not exist on
			// an empty combo box.
			selectionComboBox.SelectedIndex = 0;
			ShowTorqueTable();
			EditorUtilities.UpdateUnitStatus(this);
			// Chart visibility starts from whatever checked states the toolbar buttons already
			// hold.
			EditorUtilities.UpdateChartVisibility(tableEditor, pointsModeButton.Checked, linesModeButton.Checked, surfaceModeButton.Checked, labelsButton.Checked, gridLinesButton.Checked, false);
			EditorUtilities.SetAxesEditable(tableEditor, true, true);
			// IsSelectionAvailable and SelectAxis become the editor's availability and axis-switch
			// callbacks.
			EditorUtilities.AttachEditHandlers(new Func<bool>(IsSelectionAvailable), new Action<IAxisValue>(SelectAxis), tableEditor, null, null);
			// Cell changes go to UpdateRisingStatus.
			tableEditor.SetCellsChangedHandler(new Action<C1.Win.C1FlexGrid.C1FlexGrid, int, int, int, int>(UpdateRisingStatus));
			// Block writes are bracketed: ExpandAll disables the toolbars before, CollapseAll
			// re-enables them after.
			tableEditor.SetBeforeBlockWriteHandler(new Action(ExpandAll));
			tableEditor.SetAfterBlockWriteHandler(new Action(CollapseAll));
			tableEditor.SetViewActionHandler(new Func<ViewAction, bool>(SetDisplayMode));
			// The undo key runs Recalculate, which undoes one change rather than computing
			// anything.
			tableEditor.SetUndoKeyHandler(new Func<bool>(Recalculate));
			tableEditor.SetRevertHandler(new Action(RevertChanges));
			// Any edit runs MarkChanged, turning on applyButton, the flag OnClosing and ApplyUnit
			// check for pending work.
			tableEditor.SetEditedHandler(new Action(MarkChanged));
			Cursor.Current = current;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The chart is redrawn once the form loads, after the base Load handling has run.
			EditorUtilities.RedrawChart(tableEditor);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Escape closes only with no modifier held; Close goes through OnClosing, so pending
			// changes still prompt. Other keys, or Escape with a modifier, go to the base handler.
			if (Control.ModifierKeys == Keys.None)
			{
				Keys keys = keyData;
				if (keys == Keys.Escape)
				{
					Close();
					return true;
				}
			}
			return base.ProcessDialogKey(keyData);
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			if (applyButton.Enabled)
			{
				DialogResult dialogResult = MessageBox.Show("You have unsaved changes. Would you like to use these changes to recalculate and update the inverse?", "Unsaved Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				// Yes applies via OnApplyClick and cancels this close so the form stays open;
				// Cancel only cancels; No lets the form close without applying.
				if (dialogResult == DialogResult.Yes)
				{
					OnApplyClick(null, null);
					e.Cancel = true;
				}
				else if (dialogResult == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}
			base.OnClosing(e);
		}

		internal void ApplyUnit(CalcResult result)
		{
			// Captured first, because a different unit forces a reload while the same unit only
			// changes decimals.
			bool unitChanged = tableEditor.GetDisplayFormat().GetUnit() != result.GetUnit();
			// The unit choice is written for every pair's torque table, not only the selected one,
			// so switching pairs keeps the same display unit.
			foreach (SelectionEntry entry in selectionEntries)
			{
				// When result.__n64bee2ee77db68a2dda1ab0f(defaultResult) is true the stored entry
				// is removed; otherwise result is stored for that table id.
				if (result.__n64bee2ee77db68a2dda1ab0f(defaultResult))
				{
					EditorUtilities.GetDisplaySettings().RemoveTableUnit(entry.torqueTableId);
				}
				else
				{
					EditorUtilities.GetDisplaySettings().SetTableUnit(entry.torqueTableId, result);
				}
			}
			if (unitChanged)
			{
				// A unit switch clears undo history and reloads, so the user is warned first when
				// applyButton shows edits not yet applied.
				if (applyButton.Enabled)
				{
					MessageBox.Show("Uncalculated changes have been lost. Calculate inverse before changing units.");
				}
				EditorUtilities.ClearUndoHistory(tableEditor);
				calculateButton.Enabled = false;
				ShowTorqueTable();
			}
			else
			{
				// Same unit: only the decimal count changes, with no reload.
				EditorUtilities.SetDecimals(tableEditor, result.decimals);
			}
			EditorUtilities.AutoSizeColumns(tableEditor);
			EditorUtilities.RedrawChart(tableEditor);
			// Zero decimals has no lower step, so the previous button is disabled; e.g. decimals 3
			// enables it, 0 disables it.
			previousUnitButton.Enabled = (result.decimals > 0);
		}

		internal void OnFeatureNoticeClick(object sender, EventArgs e)
		{
			MessageBox.Show("This feature will be implemented in a future release.");
		}

		internal void OnPlannedFeatureClick(object sender, EventArgs e)
		{
			MessageBox.Show("This feature will be implemented in a future release.");
		}

		internal void OnPrintGridClick(object sender, EventArgs e)
		{
			// Prints the underlying grid fitted to page width, showing page setup and print
			// dialogs first, with the form title as header.
			tableEditor.c1FlexGrid_0.PrintGrid("ELDEVO Editor Table", C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth | C1.Win.C1FlexGrid.PrintGridFlags.ShowPageSetupDialog | C1.Win.C1FlexGrid.PrintGridFlags.ShowPrintDialog, Text, "");
		}

		internal void OnRecalculateClick(object sender, EventArgs e)
		{
			// Recalculate undoes the last edit, so this button behaves like the undo key.
			Recalculate();
		}

		internal void OnExpandAllClick(object sender, EventArgs e)
		{
			ExpandAll();
		}

		internal void OnDisplayModeClick(object sender, EventArgs e)
		{
			// Uses the same path as the editor's view-action callback, with ViewAction.const_0.
			SetDisplayMode(ViewAction.const_0);
		}

		internal void OnTabOneClick(object sender, EventArgs e)
		{
			// The three tab handlers pass indices 1, 2 and 3 to EditorUtilities.ShowTab.
			EditorUtilities.ShowTab(1, this);
		}

		internal void OnTabTwoClick(object sender, EventArgs e)
		{
			EditorUtilities.ShowTab(2, this);
		}

		internal void OnTabThreeClick(object sender, EventArgs e)
		{
			EditorUtilities.ShowTab(3, this);
		}

		internal void OnGridMouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			// Finds the group holding the current unit; a missing group or one with fewer than two
			// units leaves the unit as is.
			ItemGroup group = EditorUtilities.FindUnitGroup(tableEditor.GetDisplayFormat().GetUnit());
			if (group != null && group.GetUnits().Count >= 2)
			{
				// Example: units [A, B] with B current gives i = 1 = Count - 1, so it wraps to A;
				// with A current it moves to B. If no unit matches, nothing changes.
				for (int i = 0; i < group.GetUnits().Count; i++)
				{
					if (group.GetUnits()[i].Equals(tableEditor.GetDisplayFormat().GetUnit()))
					{
						IAxisValue selectedTable;
						if (i == group.GetUnits().Count - 1)
						{
							selectedTable = group.GetUnits()[0];
						}
						else
						{
							selectedTable = group.GetUnits()[i + 1];
						}
						SelectAxis(selectedTable);
						break;
					}
				}
			}
		}

		internal void OnPointsModeChecked(object sender, EventArgs e)
		{
			// Already in points mode: nothing to do. Otherwise points becomes the only checked
			// mode, with labels on and grid lines off.
			if (pointsModeButton.Checked)
			{
				return;
			}
			pointsModeButton.Checked = true;
			linesModeButton.Checked = false;
			surfaceModeButton.Checked = false;
			labelsButton.Checked = true;
			gridLinesButton.Checked = false;
			EditorUtilities.UpdateChartVisibility(tableEditor, pointsModeButton.Checked, linesModeButton.Checked, surfaceModeButton.Checked, labelsButton.Checked, gridLinesButton.Checked, false);
		}

		internal void OnLinesModeChecked(object sender, EventArgs e)
		{
			if (linesModeButton.Checked)
			{
				return;
			}
			// Lines mode checks only its own mode button and turns both labels and grid lines on.
			pointsModeButton.Checked = false;
			linesModeButton.Checked = true;
			surfaceModeButton.Checked = false;
			labelsButton.Checked = true;
			gridLinesButton.Checked = true;
			EditorUtilities.UpdateChartVisibility(tableEditor, pointsModeButton.Checked, linesModeButton.Checked, surfaceModeButton.Checked, labelsButton.Checked, gridLinesButton.Checked, false);
		}

		internal void OnSurfaceModeChecked(object sender, EventArgs e)
		{
			if (surfaceModeButton.Checked)
			{
				return;
			}
			// Same overlay preset as lines mode: labels and grid lines both on.
			pointsModeButton.Checked = false;
			linesModeButton.Checked = false;
			surfaceModeButton.Checked = true;
			labelsButton.Checked = true;
			gridLinesButton.Checked = true;
			EditorUtilities.UpdateChartVisibility(tableEditor, pointsModeButton.Checked, linesModeButton.Checked, surfaceModeButton.Checked, labelsButton.Checked, gridLinesButton.Checked, false);
		}

		internal void OnLabelsChecked(object sender, EventArgs e)
		{
			// Acts only in points mode with labels off: labels return and grid lines go off, so
			// with OnGridLinesChecked the two overlays swap in points mode instead of both
			// showing.
			if (pointsModeButton.Checked)
			{
				if (!labelsButton.Checked)
				{
					labelsButton.Checked = true;
					gridLinesButton.Checked = false;
					EditorUtilities.UpdateChartVisibility(tableEditor, pointsModeButton.Checked, linesModeButton.Checked, surfaceModeButton.Checked, labelsButton.Checked, gridLinesButton.Checked, false);
				}
			}
		}

		internal void OnGridLinesChecked(object sender, EventArgs e)
		{
			if (gridLinesButton.Checked)
			{
				return;
			}
			// In points mode grid lines replace labels; in lines or surface mode both are turned
			// on.
			if (pointsModeButton.Checked)
			{
				labelsButton.Checked = false;
				gridLinesButton.Checked = true;
			}
			else
			{
				labelsButton.Checked = true;
				gridLinesButton.Checked = true;
			}
			EditorUtilities.UpdateChartVisibility(tableEditor, pointsModeButton.Checked, linesModeButton.Checked, surfaceModeButton.Checked, labelsButton.Checked, gridLinesButton.Checked, false);
		}

		internal void OnPreviousUnitClick(object sender, EventArgs e)
		{
			// Steps the displayed decimal count down by one; ApplyUnit disables previousUnitButton
			// at 0 decimals.
			EditorUtilities.SetDecimals(this, tableEditor.GetDisplayFormat().decimals - 1);
		}

		internal void OnNextUnitClick(object sender, EventArgs e)
		{
			EditorUtilities.SetDecimals(this, tableEditor.GetDisplayFormat().decimals + 1);
		}

		internal void OnSelectBothClick(object sender, EventArgs e)
		{
			// The select handlers pass FillSelection the flag pairs (true, true), (true, false)
			// and (false, true); the set handlers pass the same pairs to SmoothSelection.
			EditorUtilities.FillSelection(tableEditor, true, true);
		}

		internal void OnSelectLeftClick(object sender, EventArgs e)
		{
			EditorUtilities.FillSelection(tableEditor, true, false);
		}

		internal void OnSelectRightClick(object sender, EventArgs e)
		{
			EditorUtilities.FillSelection(tableEditor, false, true);
		}

		internal void OnSetBothClick(object sender, EventArgs e)
		{
			EditorUtilities.SmoothSelection(tableEditor, true, true);
		}

		internal void OnSetLeftClick(object sender, EventArgs e)
		{
			EditorUtilities.SmoothSelection(tableEditor, true, false);
		}

		internal void OnSetRightClick(object sender, EventArgs e)
		{
			EditorUtilities.SmoothSelection(tableEditor, false, true);
		}

		internal void OnShowHelpClick(object sender, EventArgs e)
		{
			EditorUtilities.ShowTorqueInverseHelp(this);
		}

		private void ExpandAll()
		{
			// Registered as the before-block-write callback; it disables the toolbars rather than
			// expanding anything.
			EditorUtilities.SetToolbarsEnabled(this, false);
		}

		private void CollapseAll()
		{
			EditorUtilities.SetToolbarsEnabled(this, true);
		}

		private bool SetDisplayMode(ViewAction mode)
		{
			// ShowCurrentCell's result is handed back unchanged to the editor's view-action hook.
			return EditorUtilities.ShowCurrentCell(tableEditor, mode);
		}

		private bool Recalculate()
		{
			// After undoing one edit, calculate and apply stay enabled only while history remains;
			// e.g. undoing the only entry leaves Count 0 and disables both. Returns true in every
			// case.
			tableEditor.UndoLastChange();
			calculateButton.Enabled = tableEditor.history.Count != 0;
			applyButton.Enabled = tableEditor.history.Count != 0;
			return true;
		}

		private void RevertChanges()
		{
			EditorUtilities.ClearUndoHistory(tableEditor);
			calculateButton.Enabled = false;
			// Only the pair selected in the combo box is rolled back; other pairs keep their
			// current table contents.
			SelectionEntry entry = selectionEntries[selectionComboBox.SelectedIndex];
			EditorUtilities.UndoTableChanges(dataModel, EditorUtilities.FindTable(dataModel, entry.torqueTableId));
			EditorUtilities.UndoTableChanges(dataModel, EditorUtilities.FindTable(dataModel, entry.inverseTableId));
			// Reloads so the grid shows the restored torque data.
			ShowTorqueTable();
		}

		private void MarkChanged()
		{
			// Recalculate turns these off again once undo history is empty.
			calculateButton.Enabled = true;
			applyButton.Enabled = true;
		}

		private bool IsSelectionAvailable()
		{
			// True when the selected pair has either table: torque is checked first, then inverse.
			SelectionEntry entry = selectionEntries[selectionComboBox.SelectedIndex];
			if (!EditorUtilities.HasTable(entry.torqueTableId, dataModel))
			{
				return EditorUtilities.HasTable(entry.inverseTableId, dataModel);
			}
			return true;
		}

		private void SelectAxis(IAxisValue axis)
		{
			// Asking for the unit already shown does nothing.
			if (axis != tableEditor.GetDisplayFormat().GetUnit())
			{
				// Decimals come from defaultResult for the new axis, with negatives clamped to 0
				// before the byte cast; e.g. -2 becomes 0.
				ApplyUnit(new CalcResult(axis, (byte)Math.Max(defaultResult.GetDecimals(axis), 0)));
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose, not during
			// finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
