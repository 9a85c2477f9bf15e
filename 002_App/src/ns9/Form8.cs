/*
 * Hosts an editable table of a project's virtual VE data, drawn through Control2 and the shared
 * EditorUtilities helpers. The project constructor lists the configurations, draws the table for
 * the first one, and wires Control2 callbacks for axis editing, block writes, undo, revert and
 * edits back into this form. Edits enable SaveButton and ApplyChangesButton. OnRecalculateClick
 * writes the changed cells back as coefficients, and closing while ApplyChangesButton is enabled
 * asks whether to recalculate first. Toolbar buttons switch display modes, change decimals, and
 * fill or smooth the selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Archives;
using App.Stamps;
using ns60;
using ns15;
using ns19;
using ns3;
using ns36;
using ns37;

namespace ns9
{
    internal sealed partial class Form8 : Form
    {
        public Form8()
        {
            EditorUtilities.InitializeVirtualVe(this);
            return;
        }

        public Form8(DataModel project) : this()
        {
            // Runs after the parameterless constructor has built the layout; a wait cursor is
            // shown while the table is set up, and the previous cursor is restored at the end.
            var cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            Project = project;
            TableControl.axesAreSeries = true;
            // Each configuration is shown by its formatted name, which OnRecalculateClick later
            // parses back into a kind.
            foreach (ConfigurationKind kind in new Class34(project).configurations)
            {
                ConfigurationBox.Items.Add(ConfigurationNameFormatter.GetName(kind));
            }
            // Selects the first entry, so the project must offer at least one configuration; the
            // table drawn next belongs to this selection.
            ConfigurationBox.SelectedIndex = 0;
            EditorUtilities.ShowVirtualVe(this);
            EditorUtilities.DisableApplyButtons(this);
            EditorUtilities.UpdateChartVisibility(TableControl, ShowLabelsButton.Checked, ShowValuesButton.Checked, ShowTotalsButton.Checked, ShowGridLinesButton.Checked, ShowHeadersButton.Checked, false);
            EditorUtilities.SetAxesEditable(TableControl, false, false);
            EditorUtilities.AttachEditHandlers(new Func<bool>(QueryProjectState), null, TableControl, null, null);
            // The callbacks below route Control2 events back into this form: the two axis editors,
            // locking and unlocking the toolbars around block writes, the view action, undo with a
            // button refresh, revert, and the edited flag.
            TableControl.method_2(EditLoadAxis);
            TableControl.method_3(EditRpmAxis);
            TableControl.SetCellsChangedHandler(OnCellsEdited);
            TableControl.SetBeforeBlockWriteHandler(ResetValues);
            TableControl.SetAfterBlockWriteHandler(ResetAllValues);
            TableControl.SetViewActionHandler(ApplyDisplayMode);
            TableControl.SetUndoKeyHandler(RefreshChangeState);
            TableControl.SetRevertHandler(CommitChanges);
            TableControl.SetEditedHandler(MarkModified);
            Cursor.Current = cursor;
            return;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            EditorUtilities.RedrawChart(TableControl);
            return;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Only an enabled ApplyChangesButton counts as unsaved work. Yes runs the
            // recalculation but still cancels the close, so the form stays open; Cancel keeps it
            // open; No closes and drops the edits.
            if(ApplyChangesButton.Enabled)
            {
                var result = MessageBox.Show("You have unsaved changes. Would you like to use these changes to recalculate and update the coefficient tables?", "Unsaved Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if(result == DialogResult.Yes)
                {
                    OnRecalculateClick(null, null);
                    e.Cancel = true;
                }
                else if(result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            base.OnClosing(e);
        }

        internal void OnPlannedFeatureClick(object sender, EventArgs e)
        {
            MessageBox.Show("This feature will be implemented in a future release.");
            return;
        }

        internal void OnPlannedFeatureAltClick(object sender, EventArgs e)
        {
            MessageBox.Show("This feature will be implemented in a future release.");
            return;
        }

        internal void OnPrintGridClick(object sender, EventArgs e)
        {
            // Prints the grid scaled to the page width, with the preview and print dialogs, the
            // form title as page header and an empty footer.
            TableControl.c1FlexGrid_0.PrintGrid("ELDEVO Editor Table", C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth | C1.Win.C1FlexGrid.PrintGridFlags.ShowPreviewDialog | C1.Win.C1FlexGrid.PrintGridFlags.ShowPrintDialog, Text, "");
            return;
        }

        internal void OnRefreshClick(object sender, EventArgs e)
        {
            // Refresh shares the undo-key path, so it reverts the last change and recomputes both
            // button states.
            RefreshChangeState();
            return;
        }

        internal void OnResetClick(object sender, EventArgs e)
        {
            ResetValues();
            return;
        }

        internal void OnSetDefaultFilterClick(object sender, EventArgs e)
        {
            ApplyDisplayMode(ViewAction.const_0);
            return;
        }

        internal void OnLevelOneClick(object sender, EventArgs e)
        {
            EditorUtilities.ShowTab(this, 1);
            return;
        }

        internal void OnLevelTwoClick(object sender, EventArgs e)
        {
            EditorUtilities.ShowTab(this, 2);
            return;
        }

        internal void OnLevelThreeClick(object sender, EventArgs e)
        {
            EditorUtilities.ShowTab(this, 3);
            return;
        }

        internal void OnViewModeOneClick(object sender, EventArgs e)
        {
            // The first three modes exclude one another: each turns its own button on and the
            // other two off, and returns early when already active. Mode one shows grid lines and
            // hides headers; modes two and three show both.
            if (ShowLabelsButton.Checked)
            {
                return;
            }
            ShowLabelsButton.Checked = true;
            ShowValuesButton.Checked = false;
            ShowTotalsButton.Checked = false;
            ShowGridLinesButton.Checked = true;
            ShowHeadersButton.Checked = false;
            EditorUtilities.UpdateChartVisibility(TableControl, ShowLabelsButton.Checked, ShowValuesButton.Checked, ShowTotalsButton.Checked, ShowGridLinesButton.Checked, ShowHeadersButton.Checked, false);
        }

        internal void OnViewModeTwoClick(object sender, EventArgs e)
        {
            if (ShowValuesButton.Checked)
            {
                return;
            }
            ShowLabelsButton.Checked = false;
            ShowValuesButton.Checked = true;
            ShowTotalsButton.Checked = false;
            ShowGridLinesButton.Checked = true;
            ShowHeadersButton.Checked = true;
            EditorUtilities.UpdateChartVisibility(TableControl, ShowLabelsButton.Checked, ShowValuesButton.Checked, ShowTotalsButton.Checked, ShowGridLinesButton.Checked, ShowHeadersButton.Checked, false);
        }

        internal void OnViewModeThreeClick(object sender, EventArgs e)
        {
            if (ShowTotalsButton.Checked)
            {
                return;
            }
            ShowLabelsButton.Checked = false;
            ShowValuesButton.Checked = false;
            ShowTotalsButton.Checked = true;
            ShowGridLinesButton.Checked = true;
            ShowHeadersButton.Checked = true;
            EditorUtilities.UpdateChartVisibility(TableControl, ShowLabelsButton.Checked, ShowValuesButton.Checked, ShowTotalsButton.Checked, ShowGridLinesButton.Checked, ShowHeadersButton.Checked, false);
        }

        internal void OnViewModeFourClick(object sender, EventArgs e)
        {
            // Acts only in label mode with grid lines off, turning grid lines on and headers off,
            // which is the state mode one sets.
            if (ShowLabelsButton.Checked && !ShowGridLinesButton.Checked)
            {
                ShowGridLinesButton.Checked = true;
                ShowHeadersButton.Checked = false;
                EditorUtilities.UpdateChartVisibility(TableControl, ShowLabelsButton.Checked, ShowValuesButton.Checked, ShowTotalsButton.Checked, ShowGridLinesButton.Checked, ShowHeadersButton.Checked, false);
            }
        }

        internal void OnViewModeFiveClick(object sender, EventArgs e)
        {
            // In label mode, headers and grid lines swap (headers on, grid lines off); in the
            // other modes both are turned on.
            if (ShowHeadersButton.Checked)
            {
                return;
            }
            if (ShowLabelsButton.Checked)
            {
                ShowGridLinesButton.Checked = false;
                ShowHeadersButton.Checked = true;
            }
            else
            {
                ShowGridLinesButton.Checked = true;
                ShowHeadersButton.Checked = true;
            }
            EditorUtilities.UpdateChartVisibility(TableControl, ShowLabelsButton.Checked, ShowValuesButton.Checked, ShowTotalsButton.Checked, ShowGridLinesButton.Checked, ShowHeadersButton.Checked, false);
        }

        internal void OnPreviousPageClick(object sender, EventArgs e)
        {
            // Steps the table's decimal places down or up by one from the current display format,
            // e.g. 2 becomes 1 or 3.
            EditorUtilities.SetDecimals(TableControl.GetDisplayFormat().decimals - 1, this);
            return;
        }

        internal void OnNextPageClick(object sender, EventArgs e)
        {
            EditorUtilities.SetDecimals(TableControl.GetDisplayFormat().decimals + 1, this);
            return;
        }

        internal void OnFillBothClick(object sender, EventArgs e)
        {
            // The two flags choose the direction: (true, true) both, (true, false) row, (false,
            // true) column; the Apply handlers pass the same pairs to smoothing.
            EditorUtilities.FillSelection(TableControl, true, true);
            return;
        }

        internal void OnFillRowClick(object sender, EventArgs e)
        {
            EditorUtilities.FillSelection(TableControl, true, false);
            return;
        }

        internal void OnFillColumnClick(object sender, EventArgs e)
        {
            EditorUtilities.FillSelection(TableControl, false, true);
            return;
        }

        internal void OnApplyBothClick(object sender, EventArgs e)
        {
            EditorUtilities.SmoothSelection(TableControl, true, true);
            return;
        }

        internal void OnApplyRowClick(object sender, EventArgs e)
        {
            EditorUtilities.SmoothSelection(TableControl, true, false);
            return;
        }

        internal void OnApplyColumnClick(object sender, EventArgs e)
        {
            EditorUtilities.SmoothSelection(TableControl, false, true);
            return;
        }

        internal void OnLoadDefaultsClick(object sender, EventArgs e)
        {
            EditorUtilities.ShowNotImplementedMessage(this);
        }

        internal void OnLoadBaselineClick(object sender, EventArgs e)
        {
            EditorUtilities.ShowNotImplementedMessage(this);
        }

        internal void OnLoadSeedClick(object sender, EventArgs e)
        {
            EditorUtilities.ShowNotImplementedMessage(this);
        }

        internal void OnLoadTemplateClick(object sender, EventArgs e)
        {
            EditorUtilities.ShowNotImplementedMessage(this);
        }

        internal void OnRecalculateClick(object sender, EventArgs e)
        {
            // The whole table and a per-cell changed mask go to the calculator for the
            // configuration named in the box. Only on success are the undo history cleared, saving
            // disabled and the table redrawn from the project; on failure the edits stay in place.
            Calculation<double, int> values = TableControl.ToCalculation<double, int>();
            bool[,] changedCells = TableControl.GetChangedCells();
            if(new CoefficientTableCalculator(Project).WriteCoefficients(ConfigurationNameFormatter.Parse(ConfigurationBox.SelectedItem.ToString()), values, changedCells))
            {
                EditorUtilities.ClearUndoHistory(TableControl);
                SaveButton.Enabled = false;
                EditorUtilities.ShowVirtualVe(this);
            }
        }

        private void EditLoadAxis()
        {
            var form = new ValueListForm();
            using(form)
            {
                // The row-axis unit chooses the preset family: pressure lists for kPa and ratio
                // lists otherwise. The same test after the dialog chooses where the result is
                // stored.
                if(TableControl.GetRowAxisUnitSymbol().Contains("kPa"))
                {
                    EditorUtilities.SetAxisValuesUnit(form, "kPa");
                    var presets = new List<decimal>();
                    // decimal(25, 0, 0, false, 1) is 2.5, so this list runs 10, 12.5 ... 105 (39
                    // values); the next two step by 5 up to 210 (41 values) and up to 315 (62
                    // values).
                    for(var value = new decimal(10); value <= new decimal(105); value += new decimal(25, 0, 0, false, 1))
                    {
                        presets.Add(value);
                    }
                    EditorUtilities.AddValueListPreset(presets, "", form);
                    presets.Clear();
                    for(var value = new decimal(10); value <= new decimal(210); value += new decimal(5))
                    {
                        presets.Add(value);
                    }
                    EditorUtilities.AddValueListPreset(presets, "", form);
                    presets.Clear();
                    for(var value = new decimal(10); value <= new decimal(315); value += new decimal(5))
                    {
                        presets.Add(value);
                    }
                    EditorUtilities.AddValueListPreset(presets, "", form);
                }
                else
                {
                    var presets = new List<decimal>();
                    // Ratio presets start at 0.1: by 0.02 up to 1.0 (46 values), by 0.03 up to
                    // 1.99 (64 values, since 2.02 passes 2) and by 0.04 up to 2.98 (73 values).
                    for(var value = new decimal(1, 0, 0, false, 1); value <= decimal.One; value += new decimal(2, 0, 0, false, 2))
                    {
                        presets.Add(value);
                    }
                    EditorUtilities.AddValueListPreset(presets, "", form);
                    presets.Clear();
                    for(var value = new decimal(1, 0, 0, false, 1); value <= new decimal(2); value += new decimal(3, 0, 0, false, 2))
                    {
                        presets.Add(value);
                    }
                    EditorUtilities.AddValueListPreset(presets, "", form);
                    presets.Clear();
                    for(var value = new decimal(1, 0, 0, false, 1); value <= new decimal(3); value += new decimal(4, 0, 0, false, 2))
                    {
                        presets.Add(value);
                    }
                    EditorUtilities.AddValueListPreset(presets, "", form);
                }
                var current = new List<decimal>();
                // Current axis values are read from column 0, rows 1 up to the axis length,
                // skipping row 0.
                for(var row = 1; row <= TableControl.Table.rowAxis.values.Length; row++)
                {
                    var cellValue = (decimal)EditorUtilities.GetCellNumber(TableControl, row, 0);
                    current.Add(cellValue);
                }
                form.DisplayValues(current);
                if(form.ShowDialog(this) == DialogResult.OK)
                {
                    // Accepted values replace the saved pressure or ratio axis in the display
                    // settings, and the table is rebuilt with them; Cancel changes nothing.
                    if(TableControl.GetRowAxisUnitSymbol().Contains("kPa"))
                    {
                        EditorUtilities.GetDisplaySettings().SetVePressureAxis(EditorUtilities.GetEnteredValues(form));
                    }
                    else
                    {
                        EditorUtilities.GetDisplaySettings().SetVeRatioAxis(EditorUtilities.GetEnteredValues(form));
                    }
                    EditorUtilities.ShowVirtualVe(this);
                }
            }
        }

        private void EditRpmAxis()
        {
            var form = new ValueListForm();
            using(form)
            {
                EditorUtilities.SetAxisValuesUnit(form, "rpm");
                var current = new List<decimal>();
                // RPM values sit in row 0, columns 1 up to the column-axis length.
                for(var i = 1; i <= TableControl.Table.columnAxis.values.Length; i++)
                {
                    var cellValue = (decimal)EditorUtilities.GetCellNumber(TableControl, 0, i);
                    current.Add(cellValue);
                }
                form.DisplayValues(current);
                var presets = new List<decimal>();
                // Three RPM presets: 400 to 6400 by 200 (31 values), 500 to 7000 by 250 (27
                // values) and 400 to 8200 by 300 (27 values).
                for(var value = new decimal(400); value <= new decimal(6400); value += new decimal(200))
                {
                    presets.Add(value);
                }
                EditorUtilities.AddValueListPreset(presets, "", form);
                presets.Clear();
                for(var value = new decimal(500); value <= new decimal(7000); value += new decimal(250))
                {
                    presets.Add(value);
                }
                EditorUtilities.AddValueListPreset(presets, "", form);
                presets.Clear();
                for(var value = new decimal(400); value <= new decimal(8200); value += new decimal(300))
                {
                    presets.Add(value);
                }
                EditorUtilities.AddValueListPreset(presets, "", form);
                if(form.ShowDialog(this) == DialogResult.OK)
                {
                    EditorUtilities.GetDisplaySettings().SetVeRpmAxis(EditorUtilities.GetEnteredValues(form));
                    EditorUtilities.ShowVirtualVe(this);
                }
            }
        }

        private void ResetValues()
        {
            // Hooked to the before and after block-write events, this pair disables the toolbars
            // for the whole block write and enables them again afterwards.
            EditorUtilities.SetToolbarsEnabled(false, this);
            return;
        }

        private void ResetAllValues()
        {
            EditorUtilities.SetToolbarsEnabled(true, this);
            return;
        }

        private bool ApplyDisplayMode(ViewAction mode)
        {
            return EditorUtilities.ShowCurrentCell(TableControl, mode);
        }

        private bool RefreshChangeState()
        {
            // Undoes one change, then enables saving and applying only while undo history remains,
            // e.g. undoing the only edit disables both buttons.
            TableControl.UndoLastChange();
            SaveButton.Enabled = TableControl.history.Count != 0;
            ApplyChangesButton.Enabled = TableControl.history.Count != 0;
            return true;
        }

        private void CommitChanges()
        {
            // Used as the revert handler: it drops the undo history, disables saving, undoes the
            // virtual VE changes held in the project, and redraws from the project.
            EditorUtilities.ClearUndoHistory(TableControl);
            SaveButton.Enabled = false;
            EditorUtilities.UndoVirtualVeChanges(Project);
            EditorUtilities.ShowVirtualVe(this);
        }

        private void MarkModified()
        {
            // Any edit enables both buttons, which also makes closing ask about unsaved changes.
            SaveButton.Enabled = true;
            ApplyChangesButton.Enabled = true;
            return;
        }

        private bool QueryProjectState()
        {
            // Passed to AttachEditHandlers as a query, it reports whether the project holds
            // virtual VE tables.
            return EditorUtilities.HasVirtualVeTables(Project);
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal readonly DataModel Project;

        private System.ComponentModel.IContainer components;

        internal ToolStrip MainToolStrip;

        internal ToolStripButton ShowLabelsButton;

        internal ToolStripButton ShowValuesButton;

        internal ToolStripButton ShowTotalsButton;

        internal ToolStripSeparator MainSeparatorOne;

        internal ToolStripButton ShowGridLinesButton;

        internal ToolStripButton ShowHeadersButton;

        internal ToolStripButton ZoomInButton;

        internal ToolStripButton ZoomOutButton;

        internal ToolStripButton PreviousPageButton;

        internal ToolStripButton NextPageButton;

        internal ToolStripButton FillBothButton;

        internal ToolStripButton FillRowButton;

        internal ToolStripButton FillColumnButton;

        internal ToolStripButton ApplyBothButton;

        internal ToolStrip SecondaryToolStrip;

        internal ToolStripButton LoadDefaultsButton;

        internal ToolStripButton LoadBaselineButton;

        internal ToolStripButton LoadSeedButton;

        internal ToolStripSeparator SecondarySeparatorOne;

        internal ToolStripButton SaveButton;

        internal ToolStripSeparator SecondarySeparatorTwo;

        internal ToolStripButton PrintButton;

        internal ToolStripButton RefreshButton;

        internal ToolStripSeparator SecondarySeparatorThree;

        internal ToolStripButton LevelOneButton;

        internal ToolStripButton LevelTwoButton;

        internal ToolStripButton LevelThreeButton;

        internal ToolStripTextBox SearchBox;

        internal Panel SettingsPanel;

        internal NumericUpDown MinimumValueInput;

        internal Label MinimumValueLabel;

        internal Label StepLabel;

        internal Label UnitLabel;

        internal NumericUpDown StepInput;

        internal ComboBox ConfigurationBox;

        internal Label ConfigurationLabel;

        internal Button ApplyChangesButton;

        internal Label StatusLabel;

        internal CheckBox AutoRecalculateCheckBox;

        internal Control2 TableControl;
    }
}
