/*
 * A window that shows one table of a data model as an editable grid with a 3D chart, and can
 * compare it against a second model. The constructor builds the grid from Model, Context and
 * Table, and keeps an optional comparison model only when its grid has the same size. OnLoad fills
 * the grid, registers this form's methods as TableView callbacks and restores the window bounds
 * and chart view from DisplaySettings; OnClosing writes them back under the same table-id keys.
 * ActiveModel and CurrentGrid hold the comparison source, and TableView.editMode decides how
 * ResolveGrid combines it with the table. The toolbar handlers keep each group of toggle buttons
 * mutually exclusive before redrawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ns0;
using ns2;
using ns11;
using ns15;
using App.Archives;
using ns21;
using ns27;
using ns36;
using ns45;
using ns49;
using App.Contracts;
using App.Validation;
using ns60;
using ns63;

using C1.Win.C1FlexGrid;

namespace ns3 {
    internal partial class Form15 : Form, IDeviceSession
    {
        /// <summary>
        /// The model whose table is shown. Its name goes into the window title, cell reads go
        /// through it in ComputeValueFunction, and WriteValue writes cells back into it.
        /// </summary>
        public readonly DataModel Model;

        /// <summary>
        /// Passed with Model to every grid build, cell read, edit check and undo, so both must
        /// describe the same data.
        /// </summary>
        internal readonly DataSource Context;

        /// <summary>
        /// The table being shown. Its id is the key for stored bounds, the view tuple, unit choices
        /// and favorites, and ids below 50000 also keep a stored value format.
        /// </summary>
        public readonly Holding Table;

        /// <summary>
        /// The comparison model, or null when none is loaded. ApplyMode and ClearModel do nothing
        /// while it is null, and ResolveGrid falls back to the plain table grid.
        /// </summary>
        protected internal DataModel ActiveModel;

        /// <summary>
        /// The grid built from ActiveModel by CreateModelGrid. ResolveGrid shows it directly in
        /// mode const_2 and combines it with the table grid in mode const_3.
        /// </summary>
        protected internal Calculation<object, object> CurrentGrid;

        /// <summary>
        /// The reference value format. ApplyLocation removes the stored format when the new one
        /// equals it, and SelectValueUnit takes the default decimals for a unit from it.
        /// </summary>
        private CalcResult defaultLocation;

        /// <summary>
        /// The reference column unit. Choosing a unit equal to it removes the stored column unit
        /// instead of saving one.
        /// </summary>
        private IAxisValue defaultColumnAxis;

        /// <summary>
        /// The reference row unit, used by SelectRowUnit in the same way as the column unit.
        /// </summary>
        private IAxisValue defaultRowAxis;

        /// <summary>
        /// Disposed in Dispose when the form is disposed.
        /// </summary>
        private IContainer components;

        internal ToolStrip MainToolStrip;

        internal ToolStripButton SaveButton;

        internal ToolStripButton LoadButton;

        internal ToolStripButton ImportButton;

        internal ToolStripSeparator FirstSeparator;

        internal ToolStripButton AddToListButton;

        internal ToolStripButton RemoveFromListButton;

        internal ToolStripSeparator SecondSeparator;

        /// <summary>
        /// ValuesModeButton, ChangesModeButton and SelectModeButton are checked one at a time by
        /// the three SwitchTo methods, and ClearModel unchecks and disables all of them.
        /// </summary>
        internal ToolStripButton ValuesModeButton;

        internal ToolStripButton ChangesModeButton;

        internal ToolStripButton SelectModeButton;

        internal ToolStripSeparator ThirdSeparator;

        internal ToolStripSeparator FourthSeparator;

        internal ToolStripButton ZoomButton;

        /// <summary>
        /// Enabled only in values mode. The changes and select modes turn it off.
        /// </summary>
        internal ToolStripButton UndoButton;

        internal ToolStripSeparator FifthSeparator;

        internal ToolStripButton CopyButton;

        internal ToolStripButton PasteButton;

        internal ToolStripButton ClearButton;

        internal ToolStrip ViewToolStrip;

        /// <summary>
        /// ShowAllButton, ShowHighlightButton and ShowCompareButton form one exclusive group;
        /// ShowRowsButton, RotateXButton and RotateZButton form the second group that
        /// UpdateChartVisibility receives.
        /// </summary>
        internal ToolStripButton ShowAllButton;

        internal ToolStripButton ShowHighlightButton;

        internal ToolStripButton ShowCompareButton;

        internal ToolStripSeparator SixthSeparator;

        internal ToolStripButton ShowRowsButton;

        internal ToolStripButton RotateXButton;

        internal ToolStripButton RotateZButton;

        /// <summary>
        /// Enabled by ApplyLocation only while the shown decimals are above zero.
        /// </summary>
        internal ToolStripButton ReduceButton;

        internal ToolStripButton ResetViewButton;

        internal ToolStripButton ZoomInButton;

        internal ToolStripButton ZoomOutButton;

        internal ToolStripButton GridLinesButton;

        internal ToolStripButton HighlightButton;

        internal ToolStripButton PreviousLocationButton;

        internal ToolStripButton NextLocationButton;

        internal ToolStripTextBox SearchBox;

        internal ToolStripLabel StatusLabel;

        protected internal Control2 TableView;

        /// <summary>
        /// Enabled while the TableView has undo history; UndoLastChange and ClearHistory update it,
        /// and EnableHistoryButton turns it on after an edit.
        /// </summary>
        protected internal ToolStripButton ShowHistoryButton;

        private static readonly Dictionary<ushort, bool> flagCache = new Dictionary<ushort, bool>();


        /// <summary>
        /// Sets up the window's controls. The public constructor chains here, so TableView exists
        /// before it is configured.
        /// </summary>
        protected Form15() {
            EditorUtilities.InitializeTableWindow(this);
        }


        /// <summary>
        /// Table, model and context must all be non-null, or an ArgumentNullException is thrown
        /// before any state is set. compareModel is optional and is kept only if it contains this
        /// table and its grid matches the table grid in size.
        /// </summary>
        public Form15(Holding table, DataModel model, DataSource context, EditMode mode, DataModel compareModel) : this() {
            if ((table != null & model != null) && context != null) {
                this.Table = table;
                this.Model = model;
                this.Context = context;
                // The true flag is used only for this first build. Every later call to
                // BuildTableGrid in this form passes false.
                this.TableView.Table = EditorUtilities.BuildTableGrid(model, context, Table, true);
                if (context.formKind == ItemFormKind.const_4 || context.formKind == ItemFormKind.const_5) {
                    this.TableView.icollection_0.Add(2);
                    this.TableView.icollection_1.Add(2);
                }
                this.TableView.bool_0 = true;
                // Example: a table whose column axis has a single value gets false here whatever
                // its form kind.
                this.TableView.bool_1 = this.TableView.Table.columnAxis.values.Length > 1 && context.formKind != ItemFormKind.const_4 && context.formKind != ItemFormKind.const_5;
                // True only when each axis has at least two values and the first value of each is
                // an ISeriesItem. The highlight and compare views use it to pick X rotation over Z
                // rotation.
                this.TableView.axesAreSeries = this.TableView.Table.rowAxis.values.Length >= 2 && this.TableView.Table.rowAxis.values[0] is ISeriesItem && this.TableView.Table.columnAxis.values.Length >= 2 && this.TableView.Table.columnAxis.values[0] is ISeriesItem;
                if (compareModel != null && EditorUtilities.HasItem(compareModel, table.id)) {
                    this.ActiveModel = compareModel;
                    this.CurrentGrid = this.CreateModelGrid();
                    // The mode is set before the size check. If the sizes differ, the comparison
                    // is dropped and the mode goes back to const_0, so a 4×5 comparison grid never
                    // pairs with a 4×4 table.
                    this.TableView.editMode = mode;
                    if (!this.TableView.Table.HasSameSize(this.CurrentGrid)) {
                        this.ActiveModel = null;
                        this.CurrentGrid = null;
                        this.TableView.editMode = EditMode.const_0;
                    }
                }
            }
            else {
                throw new ArgumentNullException();
            }
            // The title follows the pattern "[model name] table id - table title", for example
            // "[Base] 120 - Limits".
            this.Text = $"[{model.name}] {table.id} - {table.title}";
        }


        /// <summary>
        /// The grid is filled first. Button states, chart visibility and axis editability are then
        /// set from the current toggles and mode, and only after that are the TableView callbacks
        /// registered and the stored layout applied.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            this.FillGrid();
            EditorUtilities.UpdateTableWindowButtons(this);
            EditorUtilities.UpdateChartVisibility(this.TableView, this.ShowAllButton.Checked, this.ShowHighlightButton.Checked, this.ShowCompareButton.Checked, this.ShowRowsButton.Checked, this.RotateXButton.Checked, this.RotateZButton.Checked);
            // An axis accepts edits if its own flag allows it or the form is in mode const_3,
            // which makes both axes editable.
            EditorUtilities.SetAxesEditable(this.TableView, this.TableView.Table.rowAxis.isEditable || this.TableView.editMode == EditMode.const_3, this.TableView.Table.columnAxis.isEditable || this.TableView.editMode == EditMode.const_3);
            // Registers the edit check and the three unit selectors of this form with the
            // TableView.
            EditorUtilities.AttachEditHandlers(IsEditable, SelectValueUnit, TableView, SelectColumnUnit, SelectRowUnit);
            TableView.method_2(RedrawChartAfterFill);
            TableView.method_3(RedrawChartAfterEdit);
            TableView.SetCellsChangedHandler(ApplyCellEdits);
            TableView.SetBeforeBlockWriteHandler(DisableAutoRefresh);
            TableView.SetAfterBlockWriteHandler(EnableAutoRefresh);
            TableView.SetViewActionHandler(HandleViewAction);
            TableView.SetUndoKeyHandler(UndoLastChange);
            TableView.SetRevertHandler(ClearHistory);
            TableView.SetSelectionChangedHandler(OnSelectionChanged);
            TableView.SetCellValueResolver(ResolveCellValues);
            TableView.SetEditedHandler(EnableHistoryButton);
            TableView.SetValuesShownHandler(OnGridFilled);
            // Holding Shift while the window opens skips the stored bounds, so the window keeps
            // its initial size and position.
            if ((ModifierKeys & Keys.Shift) == 0) {
                DisplaySettings store = EditorUtilities.GetDisplaySettings();
                // The key takes the form "table_" plus the id, for example "table_120". OnClosing
                // writes under the same key.
                string text = "table_" + this.Table.id;
                DisplaySettings.WindowBounds layout = EditorUtilities.GetWindowBounds(text, store);
                // An empty size means no bounds were stored for this table.
                if (!layout.size.IsEmpty) {
                    base.Size = layout.size;
                }
                if (!layout.size.IsEmpty) {
                    base.Location = layout.location;
                }
            }
            // The persisted view tuple is laid out as OnClosing writes it. Item1 is 1 for all, 2
            // for highlight and 3 for compare. Item2 is the value from GetChartHeight. Item3 is 2
            // for Z rotation and 3 for X rotation. Item4 and Item5 are the two chart rotations.
            // Only modes 2 and 3 restore the chart state.
            Tuple<int, int, int, int, int> tuple = EditorUtilities.GetDisplaySettings().GetTableView(this.Table.id);
            if (tuple.Item1 == 2 || tuple.Item1 == 3) {
                if (tuple.Item1 == 2) {
                    this.ApplyViewHighlight(null, null);
                }
                else {
                    this.ApplyViewCompare(null, null);
                }
                if (tuple.Item3 == 2) {
                    this.ApplyRotationZ(null, null);
                }
                else if (tuple.Item3 == 3) {
                    this.ApplyRotationX(null, null);
                    if (tuple.Item4 != 0) {
                        this.TableView.c1Chart3D_0.ChartArea.View.RotationX = (float)tuple.Item4;
                    }
                    if (tuple.Item5 != 0) {
                        this.TableView.c1Chart3D_0.ChartArea.View.RotationZ = (float)tuple.Item5;
                    }
                }
                // A height of zero means none was stored. If SetChartHeight throws, the exception
                // is swallowed and the chart keeps its current height.
                if (tuple.Item2 != 0) {
                    try {
                        EditorUtilities.SetChartHeight(this.TableView, tuple.Item2);
                    }
                    catch {
                    }
                }
            }
            else {
                // Mode 1, or any other value besides 2 and 3, only redraws the chart with the
                // toggles already set.
                EditorUtilities.RedrawChart(this.TableView);
            }
        }


        /// <summary>
        /// Writes the window bounds and the chart view tuple that OnLoad reads back for this table.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e) {
            base.OnClosing(e);
            DisplaySettings store = EditorUtilities.GetDisplaySettings();
            string text = "table_" + this.Table.id;
            // When the window is minimized or maximized, RestoreBounds is stored instead, so the
            // saved geometry is always the normal-state one.
            Point location = ((base.WindowState == FormWindowState.Normal) ? this.Location : this.RestoreBounds.Location);
            Size size = ((base.WindowState == FormWindowState.Normal) ? this.Size : this.RestoreBounds.Size);
            store.SetWindowBounds(text, new DisplaySettings.WindowBounds(location, size));
            // The show-all view stores (1, 0, 0, 0, 0) and stops, because OnLoad ignores the other
            // fields in that mode.
            if (this.ShowAllButton.Checked) {
                EditorUtilities.GetDisplaySettings().SetTableView(this.Table.id, 1, 0, 0, 0, 0);
                return;
            }
            // Mode 2 means highlight and mode 3 means compare, matching the branch in OnLoad.
            int num = 2;
            if (this.ShowCompareButton.Checked) {
                num = 3;
            }
            // Z rotation stores the chart height and 2 with zero angles. Any other state stores 3
            // together with the current RotationX and RotationZ.
            if (this.RotateZButton.Checked) {
                EditorUtilities.GetDisplaySettings().SetTableView(this.Table.id, num, EditorUtilities.GetChartHeight(this.TableView), 2, 0, 0);
                return;
            }
            EditorUtilities.GetDisplaySettings().SetTableView(this.Table.id, num, EditorUtilities.GetChartHeight(this.TableView), 3, this.TableView.c1Chart3D_0.ChartArea.View.RotationX, this.TableView.c1Chart3D_0.ChartArea.View.RotationZ);
        }


        /// <summary>
        /// Applies a value format chosen for the grid, saves it or clears it for this table,
        /// refreshes the grid, column widths and chart, and sets ReduceButton.
        /// </summary>
        internal void ApplyLocation(CalcResult location) {
            // The flag records whether the value unit changed. A unit change rebuilds the whole
            // grid through FillGrid, while a change in the index only calls SetDecimals with the
            // new byte_0.
            bool flag = this.TableView.GetDisplayFormat().GetUnit() != location.GetUnit();
            // Only tables with an id below 50000 keep a stored value format. For higher ids the
            // change lasts only while this window is open.
            if (this.Table.id < 50000) {
                if (location.Equals(this.defaultLocation)) {
                    EditorUtilities.GetDisplaySettings().RemoveTableUnit(this.Table.id);
                }
                else {
                    EditorUtilities.GetDisplaySettings().SetTableUnit(this.Table.id, location);
                }
            }
            if (flag) {
                this.FillGrid();
            }
            else {
                EditorUtilities.SetDecimals(this.TableView, location.decimals);
            }
            // Columns are resized after either path, because both a new unit and a new decimal
            // count change the cell text width.
            EditorUtilities.AutoSizeColumns(this.TableView);
            EditorUtilities.RedrawChart(this.TableView);
            // Example: a format with 0 decimals disables ReduceButton, and one with 2 decimals
            // enables it.
            this.ReduceButton.Enabled = location.decimals > 0;
        }


        internal void ShowPlannedFeatureMessage(object sender, EventArgs e) {
            MessageBox.Show("This feature will be implemented in a future release.");
        }


        internal void ShowPlannedFeatureNotice(object sender, EventArgs e) {
            MessageBox.Show("This feature will be implemented in a future release.");
        }


        /// <summary>
        /// Prints the grid scaled to the page width and shows both the print dialog and the
        /// preview. The window title and an empty string follow the flags.
        /// </summary>
        internal void PrintTable(object sender, EventArgs e) {
            this.TableView.c1FlexGrid_0.PrintGrid("ELDEVO Editor Table", PrintGridFlags.FitToPageWidth | PrintGridFlags.ShowPreviewDialog | PrintGridFlags.ShowPrintDialog, this.Text, "");
        }


        /// <summary>
        /// Adds this table's id to the favorites if it is not there, and does nothing for an id
        /// that is already present.
        /// </summary>
        internal void AddTableToList(object sender, EventArgs e) {
            IList<int> list = EditorUtilities.GetFavorites(EditorUtilities.GetDisplaySettings());
            if (!list.Contains(this.Table.id)) {
                list.Add(this.Table.id);
                EditorUtilities.GetDisplaySettings().SetFavorites(list);
                // Both button states are read again from the stored list, so after a successful
                // add only RemoveFromListButton stays enabled.
                this.AddToListButton.Enabled = !EditorUtilities.GetFavorites(EditorUtilities.GetDisplaySettings()).Contains(this.Table.id);
                this.RemoveFromListButton.Enabled = EditorUtilities.GetFavorites(EditorUtilities.GetDisplaySettings()).Contains(this.Table.id);
            }
        }


        /// <summary>
        /// Removes this table's id from the favorites and leaves everything unchanged when the id
        /// is absent. It then sets the two buttons from the stored list, as AddTableToList does.
        /// </summary>
        internal void RemoveTableFromList(object sender, EventArgs e) {
            IList<int> list = EditorUtilities.GetFavorites(EditorUtilities.GetDisplaySettings());
            if (list.Contains(this.Table.id)) {
                list.Remove(this.Table.id);
                EditorUtilities.GetDisplaySettings().SetFavorites(list);
                this.AddToListButton.Enabled = !EditorUtilities.GetFavorites(EditorUtilities.GetDisplaySettings()).Contains(this.Table.id);
                this.RemoveFromListButton.Enabled = EditorUtilities.GetFavorites(EditorUtilities.GetDisplaySettings()).Contains(this.Table.id);
            }
        }


        /// <summary>
        /// Enters mode const_1, the only mode that enables undo together with copy, paste and
        /// clear. The mode is set before FillGrid so the rebuilt grid uses it.
        /// </summary>
        internal void SwitchToValuesMode(object sender, EventArgs e) {
            this.ValuesModeButton.Checked = true;
            this.ChangesModeButton.Checked = false;
            this.SelectModeButton.Checked = false;
            this.UndoButton.Enabled = true;
            this.CopyButton.Enabled = true;
            this.PasteButton.Enabled = true;
            this.ClearButton.Enabled = true;
            this.TableView.editMode = EditMode.const_1;
            this.FillGrid();
            CellRange selection = this.TableView.c1FlexGrid_0.Selection;
            // After a mode switch, a single selection at cell (1,1) is passed back to ApplyCellEdits,
            // so its handling runs again under the new mode.
            if (selection.IsSingleCell && selection.c1 == 1 && selection.r1 == 1) {
                this.ApplyCellEdits(this.TableView.c1FlexGrid_0, selection.c1, selection.r1, selection.c2, selection.r2);
            }
            // Axis editability is recomputed after every mode switch, because only mode const_3
            // forces both axes to be editable.
            EditorUtilities.SetAxesEditable(this.TableView, this.TableView.Table.rowAxis.isEditable || this.TableView.editMode == EditMode.const_3, this.TableView.Table.columnAxis.isEditable || this.TableView.editMode == EditMode.const_3);
        }


        /// <summary>
        /// Enters mode const_2, which disables undo, copy, paste and clear. UndoLastChange also
        /// refuses to act in this mode.
        /// </summary>
        internal void SwitchToChangesMode(object sender, EventArgs e) {
            this.ValuesModeButton.Checked = false;
            this.ChangesModeButton.Checked = true;
            this.SelectModeButton.Checked = false;
            this.UndoButton.Enabled = false;
            this.CopyButton.Enabled = false;
            this.PasteButton.Enabled = false;
            this.ClearButton.Enabled = false;
            this.TableView.editMode = EditMode.const_2;
            this.FillGrid();
            CellRange selection = this.TableView.c1FlexGrid_0.Selection;
            if (selection.IsSingleCell && selection.c1 == 1 && selection.r1 == 1) {
                this.ApplyCellEdits(this.TableView.c1FlexGrid_0, selection.c1, selection.r1, selection.c2, selection.r2);
            }
            EditorUtilities.SetAxesEditable(this.TableView, this.TableView.Table.rowAxis.isEditable || this.TableView.editMode == EditMode.const_3, this.TableView.Table.columnAxis.isEditable || this.TableView.editMode == EditMode.const_3);
        }


        /// <summary>
        /// Enters mode const_3, which allows copy, paste and clear but not undo. ResolveCellValues
        /// then adds the comparison values to edits.
        /// </summary>
        internal void SwitchToSelectMode(object sender, EventArgs e) {
            this.ValuesModeButton.Checked = false;
            this.ChangesModeButton.Checked = false;
            this.SelectModeButton.Checked = true;
            this.UndoButton.Enabled = false;
            this.CopyButton.Enabled = true;
            this.PasteButton.Enabled = true;
            this.ClearButton.Enabled = true;
            this.TableView.editMode = EditMode.const_3;
            this.FillGrid();
            CellRange selection = this.TableView.c1FlexGrid_0.Selection;
            if (selection.IsSingleCell && selection.c1 == 1 && selection.r1 == 1) {
                this.ApplyCellEdits(this.TableView.c1FlexGrid_0, selection.c1, selection.r1, selection.c2, selection.r2);
            }
            EditorUtilities.SetAxesEditable(this.TableView, this.TableView.Table.rowAxis.isEditable || this.TableView.editMode == EditMode.const_3, this.TableView.Table.columnAxis.isEditable || this.TableView.editMode == EditMode.const_3);
        }


        internal void OnUndoClicked(object sender, EventArgs e) {
            this.UndoLastChange();
        }


        internal void OnDisableAutoRefreshClicked(object sender, EventArgs e) {
            this.DisableAutoRefresh();
        }


        /// <summary>
        /// The toolbar button always passes ViewAction.const_0. Other actions reach
        /// HandleViewAction through the TableView callback.
        /// </summary>
        internal void OnViewActionClicked(object sender, EventArgs e) {
            this.HandleViewAction(ViewAction.const_0);
        }


        /// <summary>
        /// The three handlers pass the command numbers 1, 2 and 3 to RunClipboardCommand and do
        /// nothing else.
        /// </summary>
        internal void SelectDisplayModeOne(object sender, EventArgs e) {
            EditorUtilities.RunClipboardCommand(this, 1);
        }


        internal void SelectDisplayModeTwo(object sender, EventArgs e) {
            EditorUtilities.RunClipboardCommand(this, 2);
        }


        internal void SelectDisplayModeThree(object sender, EventArgs e) {
            EditorUtilities.RunClipboardCommand(this, 3);
        }


        /// <summary>
        /// On a left click, moves the value unit to the next unit in the group that contains the
        /// current one, wrapping at the end. Example: in a group [A, B, C] with C shown, A is
        /// selected. Nothing happens for other buttons, for groups with fewer than two units, or
        /// when the current unit is not found.
        /// </summary>
        internal void CycleToNextItem(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                ItemGroup group = EditorUtilities.FindUnitGroup(this.TableView.GetDisplayFormat().GetUnit());
                if (group != null && group.GetUnits().Count >= 2) {
                    int i;
                    for (i = 0; i < group.GetUnits().Count && !group.GetUnits()[i].Equals(this.TableView.GetDisplayFormat().GetUnit()); i++) {
                    }
                    if (i < group.GetUnits().Count) {
                        IAxisValue next = ((i == group.GetUnits().Count - 1) ? group.GetUnits()[0] : group.GetUnits()[i + 1]);
                        this.SelectValueUnit(next);
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// Acts only when the view is not already show-all, so clicking it again causes no redraw.
        /// It turns rows on and both rotations off.
        /// </summary>
        internal void ApplyViewAll(object sender, EventArgs e) {
            if (!this.ShowAllButton.Checked) {
                this.ShowAllButton.Checked = true;
                this.ShowHighlightButton.Checked = false;
                this.ShowCompareButton.Checked = false;
                this.ShowRowsButton.Checked = true;
                this.RotateXButton.Checked = false;
                this.RotateZButton.Checked = false;
                EditorUtilities.UpdateChartVisibility(this.TableView, this.ShowAllButton.Checked, this.ShowHighlightButton.Checked, this.ShowCompareButton.Checked, this.ShowRowsButton.Checked, this.RotateXButton.Checked, this.RotateZButton.Checked);
            }
        }


        /// <summary>
        /// Keeps any rotation that is already chosen. If none is, it picks X for series axes and Z
        /// otherwise, so the chart always gets a rotation in this view.
        /// </summary>
        internal void ApplyViewHighlight(object sender, EventArgs e) {
            if (!this.ShowHighlightButton.Checked) {
                this.ShowAllButton.Checked = false;
                this.ShowHighlightButton.Checked = true;
                this.ShowCompareButton.Checked = false;
                this.ShowRowsButton.Checked = true;
                if (!this.RotateXButton.Checked && !this.RotateZButton.Checked) {
                    if (this.TableView.axesAreSeries) {
                        this.RotateXButton.Checked = true;
                    }
                    else {
                        this.RotateZButton.Checked = true;
                    }
                }
                EditorUtilities.UpdateChartVisibility(this.TableView, this.ShowAllButton.Checked, this.ShowHighlightButton.Checked, this.ShowCompareButton.Checked, this.ShowRowsButton.Checked, this.RotateXButton.Checked, this.RotateZButton.Checked);
            }
        }


        /// <summary>
        /// Same rules as ApplyViewHighlight, but it selects the compare view.
        /// </summary>
        internal void ApplyViewCompare(object sender, EventArgs e) {
            if (!this.ShowCompareButton.Checked) {
                this.ShowAllButton.Checked = false;
                this.ShowHighlightButton.Checked = false;
                this.ShowCompareButton.Checked = true;
                this.ShowRowsButton.Checked = true;
                if (!this.RotateXButton.Checked && !this.RotateZButton.Checked) {
                    if (this.TableView.axesAreSeries) {
                        this.RotateXButton.Checked = true;
                    }
                    else {
                        this.RotateZButton.Checked = true;
                    }
                }
                EditorUtilities.UpdateChartVisibility(this.TableView, this.ShowAllButton.Checked, this.ShowHighlightButton.Checked, this.ShowCompareButton.Checked, this.ShowRowsButton.Checked, this.RotateXButton.Checked, this.RotateZButton.Checked);
            }
        }


        /// <summary>
        /// Works only in show-all view while rows are off. In that view rows, X rotation and Z
        /// rotation exclude each other.
        /// </summary>
        internal void ApplyViewRows(object sender, EventArgs e) {
            if (this.ShowAllButton.Checked && !this.ShowRowsButton.Checked) {
                this.ShowRowsButton.Checked = true;
                this.RotateXButton.Checked = false;
                this.RotateZButton.Checked = false;
                EditorUtilities.UpdateChartVisibility(this.TableView, this.ShowAllButton.Checked, this.ShowHighlightButton.Checked, this.ShowCompareButton.Checked, this.ShowRowsButton.Checked, this.RotateXButton.Checked, this.RotateZButton.Checked);
            }
        }


        /// <summary>
        /// In show-all view, choosing X rotation turns rows off. In the highlight and compare
        /// views, rows stay checked together with the rotation.
        /// </summary>
        internal void ApplyRotationX(object sender, EventArgs e) {
            if (!this.RotateXButton.Checked) {
                if (this.ShowAllButton.Checked) {
                    this.ShowRowsButton.Checked = false;
                    this.RotateXButton.Checked = true;
                    this.RotateZButton.Checked = false;
                }
                else {
                    this.ShowRowsButton.Checked = true;
                    this.RotateXButton.Checked = true;
                    this.RotateZButton.Checked = false;
                }
                EditorUtilities.UpdateChartVisibility(this.TableView, this.ShowAllButton.Checked, this.ShowHighlightButton.Checked, this.ShowCompareButton.Checked, this.ShowRowsButton.Checked, this.RotateXButton.Checked, this.RotateZButton.Checked);
            }
        }


        /// <summary>
        /// Mirrors ApplyRotationX for the Z axis, with the same effect on ShowRowsButton.
        /// </summary>
        internal void ApplyRotationZ(object sender, EventArgs e) {
            if (!this.RotateZButton.Checked) {
                if (this.ShowAllButton.Checked) {
                    this.ShowRowsButton.Checked = false;
                    this.RotateXButton.Checked = false;
                    this.RotateZButton.Checked = true;
                }
                else {
                    this.ShowRowsButton.Checked = true;
                    this.RotateXButton.Checked = false;
                    this.RotateZButton.Checked = true;
                }
                EditorUtilities.UpdateChartVisibility(this.TableView, this.ShowAllButton.Checked, this.ShowHighlightButton.Checked, this.ShowCompareButton.Checked, this.ShowRowsButton.Checked, this.RotateXButton.Checked, this.RotateZButton.Checked);
            }
        }


        internal void StepToPreviousLocation(object sender, EventArgs e) {
            // The index moves by one from the current location. Range limits are left to
            // SetDecimals.
            EditorUtilities.SetDecimals(this, (int)(this.TableView.GetDisplayFormat().decimals - 1));
        }


        /// <summary>
        /// Example: with 2 decimals shown, this asks SetDecimals for 3.
        /// </summary>
        internal void StepToNextLocation(object sender, EventArgs e) {
            EditorUtilities.SetDecimals(this, (int)(this.TableView.GetDisplayFormat().decimals + 1));
        }


        /// <summary>
        /// The three handlers call FillSelection with the flag pairs (true, true), (true, false)
        /// and (false, true).
        /// </summary>
        internal void SetBothGridLines(object sender, EventArgs e) {
            EditorUtilities.FillSelection(this.TableView, true, true);
        }


        internal void SetRowGridLines(object sender, EventArgs e) {
            EditorUtilities.FillSelection(this.TableView, true, false);
        }


        internal void SetColumnGridLines(object sender, EventArgs e) {
            EditorUtilities.FillSelection(this.TableView, false, true);
        }


        /// <summary>
        /// The three handlers pass the same flag pairs to SmoothSelection.
        /// </summary>
        internal void SetBothHighlights(object sender, EventArgs e) {
            EditorUtilities.SmoothSelection(this.TableView, true, true);
        }


        internal void SetRowHighlight(object sender, EventArgs e) {
            EditorUtilities.SmoothSelection(this.TableView, true, false);
        }


        internal void SetColumnHighlight(object sender, EventArgs e) {
            EditorUtilities.SmoothSelection(this.TableView, false, true);
        }


        /// <summary>
        /// Looks for a model in the project that matches Model and contains this table. On success
        /// it enables the three mode buttons and enters values mode.
        /// </summary>
        public void LoadModel(ProjectModel project) {
            this.ActiveModel = EditorUtilities.FindMatchingModel(this.Model, project);
            if (this.ActiveModel != null && EditorUtilities.HasItem(this.ActiveModel, this.Table.id)) {
                Calculation<object, object> grid = EditorUtilities.BuildTableGrid(this.Model, this.Context, this.Table, false);
                this.CurrentGrid = this.CreateModelGrid();
                // On a size mismatch both comparison fields are cleared and the method returns,
                // leaving the mode buttons unchanged.
                if (!grid.HasSameSize(this.CurrentGrid)) {
                    this.ActiveModel = null;
                    this.CurrentGrid = null;
                    return;
                }
                this.ValuesModeButton.Enabled = true;
                this.ChangesModeButton.Enabled = true;
                this.SelectModeButton.Enabled = true;
                this.SwitchToValuesMode(null, null);
                return;
            }
            // No match found, or the match lacks this table. CurrentGrid is not reset here.
            this.ActiveModel = null;
        }


        /// <summary>
        /// Does nothing without a comparison model. Any mode other than const_1, const_2 or const_3
        /// is ignored.
        /// </summary>
        public void ApplyMode(EditMode mode) {
            if (this.ActiveModel != null) {
                if (mode == EditMode.const_1) {
                    this.SwitchToValuesMode(null, null);
                }
                if (mode == EditMode.const_2) {
                    this.SwitchToChangesMode(null, null);
                }
                if (mode == EditMode.const_3) {
                    this.SwitchToSelectMode(null, null);
                }
            }
        }


        /// <summary>
        /// Drops the comparison model and disables the mode buttons. Values mode is entered first,
        /// while ActiveModel is still set, so the grid is rebuilt before the comparison is removed.
        /// </summary>
        public void ClearModel() {
            if (this.ActiveModel != null) {
                if (this.TableView.editMode != EditMode.const_1) {
                    this.SwitchToValuesMode(null, null);
                }
                this.ActiveModel = null;
                // The mode is set to const_0 directly, so the grid is not filled again here.
                this.TableView.editMode = EditMode.const_0;
                this.ValuesModeButton.Checked = false;
                this.ValuesModeButton.Enabled = false;
                this.ChangesModeButton.Checked = false;
                this.ChangesModeButton.Enabled = false;
                this.SelectModeButton.Checked = false;
                this.SelectModeButton.Enabled = false;
            }
        }


        /// <summary>
        /// Registered as the before-block-write handler, and EnableAutoRefresh as the after
        /// handler, so each block write runs between a false and a true call to SetTableWindowIdle.
        /// </summary>
        private void DisableAutoRefresh() {
            EditorUtilities.SetTableWindowIdle(this, false);
        }


        private void EnableAutoRefresh() {
            EditorUtilities.SetTableWindowIdle(this, true);
        }


        private void WriteCellAmount(int x, int y, Amount amount) {
            // The amount is converted to the current value unit before it is written. The true
            // flag and the NaN argument are passed unchanged to WriteCellValue.
            EditorUtilities.WriteCellValue(this.TableView, x, y, amount.GetValueIn(this.TableView.GetDisplayFormat().GetUnit()), true, double.NaN);
        }


        /// <summary>
        /// Returns false without undoing in mode const_2. Otherwise it undoes one step and enables
        /// the history button only while entries remain, so undoing the last entry disables it.
        /// </summary>
        private bool UndoLastChange() {
            if (this.TableView.editMode == EditMode.const_2) {
                return false;
            }
            this.TableView.UndoLastChange();
            this.ShowHistoryButton.Enabled = this.TableView.history.Count != 0;
            return true;
        }


        private void ClearHistory() {
            EditorUtilities.ClearUndoHistory(this.TableView);
            // The button is disabled right away, because clearing the history leaves nothing to
            // show.
            this.ShowHistoryButton.Enabled = false;
            // Clearing the history also calls UndoTableChanges on the model and context, and then
            // rebuilds the grid so the display matches.
            EditorUtilities.UndoTableChanges(this.Model, this.Context);
            this.FillGrid();
        }


        /// <summary>
        /// In mode const_3, reference becomes the table cell and value becomes the comparison cell
        /// plus the incoming value, both in the shown unit. Example: incoming 2 with a comparison
        /// cell of 10 gives 12. In other modes both numbers are returned unchanged.
        /// </summary>
        private Tuple<double, double> ResolveCellValues(int x, int y, double value, double reference) {
            if (this.TableView.editMode == EditMode.const_3) {
                Amount amount = this.ComputeValueFunction(x, y);
                reference = amount.GetValueIn(this.TableView.GetDisplayFormat().GetUnit());
                amount = this.ComputeOffsetFunction(x, y);
                value = amount.GetValueIn(this.TableView.GetDisplayFormat().GetUnit()) + value;
            }
            return new Tuple<double, double>(value, reference);
        }


        /// <summary>
        /// Registered as the edited handler, so any edit makes the history available.
        /// </summary>
        private void EnableHistoryButton() {
            this.ShowHistoryButton.Enabled = true;
        }


        /// <summary>
        /// Passed to AttachEditHandlers as the check that decides whether the table accepts edits.
        /// </summary>
        private bool IsEditable() {
            DataModel model = this.Model;
            DataSource context = this.Context;
            return EditorUtilities.CanEditTable(context, model);
        }


        /// <summary>
        /// The unit check uses reference inequality. Decimals come from defaultLocation for the new
        /// unit, with negative counts raised to 0 before the cast to byte.
        /// </summary>
        private void SelectValueUnit(IAxisValue unit) {
            if (unit != this.TableView.GetDisplayFormat().GetUnit()) {
                this.ApplyLocation(new CalcResult(unit, (byte)Math.Max(this.defaultLocation.GetDecimals(unit), 0)));
            }
        }


        /// <summary>
        /// Skips when the unit is the one already shown. A unit equal to the default removes the
        /// stored choice, and any other unit is saved under this table's id before the grid is
        /// rebuilt.
        /// </summary>
        private void SelectRowUnit(IAxisValue unit) {
            if (unit != this.TableView.GetRowAxisUnit()) {
                if (unit.Equals(this.defaultRowAxis)) {
                    EditorUtilities.GetDisplaySettings().RemoveRowAxisUnit(this.Table.id);
                }
                else {
                    EditorUtilities.GetDisplaySettings().SetRowAxisUnit(this.Table.id, unit);
                }
                this.FillGrid();
                EditorUtilities.AutoSizeColumns(this.TableView);
                EditorUtilities.RedrawChart(this.TableView);
            }
        }


        /// <summary>
        /// The column counterpart of SelectRowUnit, with the same skip, store and rebuild steps.
        /// </summary>
        private void SelectColumnUnit(IAxisValue unit) {
            if (unit != this.TableView.GetColumnAxisUnit()) {
                if (unit.Equals(this.defaultColumnAxis)) {
                    EditorUtilities.GetDisplaySettings().RemoveColumnAxisUnit(this.Table.id);
                }
                else {
                    EditorUtilities.GetDisplaySettings().SetColumnAxisUnit(this.Table.id, unit);
                }
                this.FillGrid();
                EditorUtilities.AutoSizeColumns(this.TableView);
                EditorUtilities.RedrawChart(this.TableView);
            }
        }


        /// <summary>
        /// Picks the grid to show. Mode const_2 shows the comparison grid as it is, mode const_3
        /// combines a fresh table grid with it through Subtract, and every other case, or a null
        /// ActiveModel, shows the table alone.
        /// </summary>
        protected virtual Calculation<object, object> ResolveGrid() {
            Calculation<object, object> grid;
            if (this.ActiveModel != null && this.TableView.editMode == EditMode.const_2) {
                grid = this.CurrentGrid;
            }
            else if (this.ActiveModel != null && this.TableView.editMode == EditMode.const_3) {
                grid = EditorUtilities.BuildTableGrid(this.Model, this.Context, this.Table, false).Subtract(this.CurrentGrid, 1);
            }
            else {
                grid = EditorUtilities.BuildTableGrid(this.Model, this.Context, this.Table, false);
            }
            return grid;
        }


        /// <summary>
        /// Reads one cell of this table from Model and Context. The helper receives y before x.
        /// </summary>
        protected virtual Amount ComputeValueFunction(int x, int y, bool flag = false) {
            return EditorUtilities.GetTableCellAmount(y, this.Model, false, x, this.Context, this.Table);
        }


        /// <summary>
        /// Writes one cell into Model through Context, passing the flag through unchanged.
        /// </summary>
        protected virtual void WriteValue(int x, int y, ISeriesItem item, bool flag = false) {
            this.Model.SetCell(this.Context, x, y, item, flag);
        }


        /// <summary>
        /// Builds the comparison grid from ActiveModel. The constructor and LoadModel both call it
        /// before checking the size.
        /// </summary>
        protected virtual Calculation<object, object> CreateModelGrid() {
            return EditorUtilities.BuildComparisonTableGrid(false, this.Table, this.ActiveModel);
        }


        /// <summary>
        /// Reads one cell of the comparison model, which ResolveCellValues adds to the incoming
        /// value in mode const_3.
        /// </summary>
        protected virtual Amount ComputeOffsetFunction(int x, int y) {
            return EditorUtilities.GetComparisonCellAmount(this.Table.id, y, this.Table, this.ActiveModel, false, x);
        }


        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
