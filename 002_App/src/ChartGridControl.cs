/*
 * Shows a two-dimensional table of numbers in a FlexGrid beside an optional 2D scatter chart and
 * 3D surface, colours each cell, and lets the user change values by typing, with the +/- keys, by
 * dragging chart points or through context-menu commands. LoadDataSet fills the grid and charts
 * from the Matrix2 kept in AppModel. Committed edits then go through SetCellValue, which groups
 * undo records in EditHistory, runs the host's filter delegates and copies the value into the
 * enabled charts. The host joins in through delegates added with the Add methods. LoadDataSet has
 * to run before any edit or recolouring, since those read AppModel and GetDiagnosticInfo().
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Win.Chart;
using C1.Win.FlexGrid;

internal sealed partial class ChartGridControl : UserControl
{
    #region Fields.Dispose
    /// <summary>
    /// Owns the components created against it in InitializeComponent, here the context menu, so
    /// Dispose can release them together.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #endregion Fields.Dispose

    #region Forms

    #region ChartGridControl
    /// <summary>
    /// Row 0 and column 0 are fixed header cells holding the axis values. In the normal layout,
    /// data cell (r, c) shows model cell (r - 1, c - 1), so every zero-based index used by
    /// SetCellValue and the undo records is one less than the grid index.
    /// </summary>
    internal C1.Win.FlexGrid.C1FlexGrid DataGrid;
    /// <summary>
    /// Panel1 holds the grid and both title boxes, and Panel2 holds both charts. ApplyLayout stores
    /// a minimum splitter distance in Tag, and Splitter_Resize reads it back.
    /// </summary>
    internal System.Windows.Forms.SplitContainer Splitter;

    /// <summary>
    /// Paints the column-axis title centred above the grid. A Hand cursor, set by SetPanelCursors,
    /// draws it underlined and lets a click fire detailsHandler.
    /// </summary>
    private System.Windows.Forms.PictureBox secondaryTitleBox;
    /// <summary>
    /// Paints the row-axis title rotated to read upward along the left edge. With a Hand cursor, a
    /// click fires refreshHandler.
    /// </summary>
    private System.Windows.Forms.PictureBox primaryTitleBox;
    /// <summary>
    /// Attached to the grid. ContextMenu_Opening re-evaluates the item states each time the menu
    /// opens, and BuildContextMenu fills the three drop-downs below.
    /// </summary>
    private System.Windows.Forms.ContextMenuStrip contextMenu;
    private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
    private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
    private System.Windows.Forms.ToolStripMenuItem pasteMergeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem pasteSpecialMenuItem;
    private System.Windows.Forms.ToolStripMenuItem overwriteMenuItem;
    private System.Windows.Forms.ToolStripMenuItem scrambleMenuItem;
    private System.Windows.Forms.ToolStripMenuItem increaseMenuItem;
    private System.Windows.Forms.ToolStripMenuItem decreaseMenuItem;
    private System.Windows.Forms.ToolStripMenuItem interpolateMenuItem;
    private System.Windows.Forms.ToolStripSeparator pasteSeparator;
    private System.Windows.Forms.ToolStripMenuItem undoMenuItem;
    private System.Windows.Forms.ToolStripMenuItem revertMenuItem;
    private System.Windows.Forms.ToolStripSeparator undoSeparator;
    /// <summary>
    /// Its drop-down is filled by BuildContextMenu with alternatives for the item returned by
    /// fvxz(), and each entry's Tag carries its ActionItem.
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem graphMenuItem;
    private System.Windows.Forms.ToolStripSeparator graphSeparator;
    private System.Windows.Forms.ToolStripMenuItem modifyMenuItem;
    private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;
    private System.Windows.Forms.ToolStripMenuItem selectColumnMenuItem;
    private System.Windows.Forms.ToolStripSeparator modifySeparator;
    /// <summary>
    /// Drop-down of alternatives for the secondary item; BuildContextMenu builds it and
    /// ContextMenu_Opening checks it against GetSecondaryItem().
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem selectRowMenuItem;
    private System.Windows.Forms.ToolStripMenuItem baseLineMenuItem;
    private System.Windows.Forms.ToolStripMenuItem columnAverageMenuItem;
    private System.Windows.Forms.ToolStripMenuItem setBaseLineMenuItem;
    private System.Windows.Forms.ToolStripSeparator baseLineSeparator;
    /// <summary>
    /// Drop-down of alternatives for the primary item, built the same way as the other two
    /// drop-downs.
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem assessmentMenuItem;
    private System.Windows.Forms.ToolStripMenuItem axisLabelsMenuItem;
    /// <summary>
    /// LoadDataSet makes this visible only when ToggleChecked is set at that moment.
    /// </summary>
    private System.Windows.Forms.Label typicalLabel;

    /// <summary>
    /// Receives the whole data area as one Chart3DDataSetIrGrid in ChartGroups[0]; every hit test,
    /// drag and marker in this class works on that first group.
    /// </summary>
    internal C1.Win.C1Chart3D.C1Chart3D Chart3D;

    /// <summary>
    /// Scatter chart whose series each hold an ObservableCollection&lt;PointF&gt; built in
    /// LoadDataSet, one per grid row or per grid column depending on SeriesByRow. Edits replace
    /// points in place.
    /// </summary>
    private C1.Win.Chart.FlexChart chart2D;

    #endregion ChartGridControl

    #endregion Forms

    #region Fields

    #region ChartGridControl

    #region Fields.Structure
    /// <summary>
    /// One undo record. Position holds the zero-based data column in X and the row in Y; Value
    /// holds the cell's value before its first change in the group, stored as a Quantity.
    /// </summary>
    public readonly struct CellEdit
    {
        public readonly Point Position;
        public readonly NumericItem Value;

        public CellEdit(Point position, NumericItem value)
        {
            Position = position;
            Value = value;
        }
    }
    #endregion Fields.Structure

    #region Fields.Data
    /// <summary>
    /// Grid column numbers (1-based, as in DataGrid.Cols) that always get the fixed N4 format
    /// instead of the decimal count from GetDiagnosticInfo().
    /// </summary>
    public readonly ICollection<int> TextColumns = new Collection<int>();
    /// <summary>
    /// Grid column numbers that RecalculateValueRange leaves uncoloured; their values still count
    /// toward the minimum, maximum and average.
    /// </summary>
    public readonly ICollection<int> SkippedColumns = new Collection<int>();

    /// <summary>
    /// Undo stack. Each entry pairs the UTC time of its latest edit with the edits it groups;
    /// UndoLastEdit pops the last entry and GetEditedCells reads all of them.
    /// </summary>
    public readonly List<Tuple<DateTime, List<CellEdit>>> EditHistory = new List<Tuple<DateTime, List<CellEdit>>>();

    /// <summary>
    /// Maps an ARGB value to the grid style already created for it, so each colour is added to
    /// DataGrid.Styles once and then shared by every cell that needs it.
    /// </summary>
    private readonly Dictionary<int, CellStyle> cellStyles = new Dictionary<int, CellStyle>();
    /// <summary>
    /// An edit within one second of the newest group's timestamp joins that group. Each join
    /// refreshes the timestamp, so edits at 0, 0.8 and 1.5 seconds form one group, while a 1.2
    /// second pause starts a new one.
    /// </summary>
    public static readonly TimeSpan UndoMergeWindow = TimeSpan.FromSeconds(1);
    #endregion Fields.Data

    #region Fields.Event
    /// <summary>
    /// PairedLayout switches the grid to five columns: columns 1 and 3 hold axis bins, columns 2
    /// and 4 hold values, and each grid row shows two model rows. SeriesByRow makes each 2D series
    /// a grid row instead of a grid column.
    /// </summary>
    public bool PairedLayout, Show2DChart, SeriesByRow;

    /// <summary>
    /// ToggleEnabled and ToggleChecked drive the axis-labels menu item; ToggleChecked also sets the
    /// typical-graph label at load time.
    /// </summary>
    public bool Show3DChart, ToggleEnabled, ToggleChecked;
    /// <summary>
    /// CustomGraph colours cells by sign instead of by baseline and disables the Modify menu, the
    /// Base Line menu and paste merge; Other also disables paste merge.
    /// </summary>
    public ViewMode Mode;

    /// <summary>
    /// Replaced whole in LoadDataSet and SetDecimalPlaces. fvxz() is the item every cell Quantity
    /// here is built or read with, and fvxy is the decimal count placed in the N format strings.
    /// </summary>
    private DiagnosticInfo diagnosticInfo;

    /// <summary>
    /// Set while the control writes to the grid itself, so DataGrid_CellChanged and
    /// DataGrid_SelChange ignore those writes instead of treating them as user edits.
    /// </summary>
    private bool isUpdating;
    /// <summary>
    /// Host callbacks, each a multicast delegate. refreshHandler runs on a primary title click and
    /// on Set Base Line; detailsHandler runs on a secondary title click and on Select Column;
    /// smoothingChangedHandler runs on the axis-labels item.
    /// </summary>
    private Action refreshHandler;
    private Action detailsHandler;
    private Action smoothingChangedHandler;
    /// <summary>
    /// Receives the grid and the selection as (c1, r1, c2, r2), column first, from
    /// DataGrid_SelChange.
    /// </summary>
    private Action<C1FlexGrid, int, int, int, int> selectionHandler;

    private Action copyHandler;
    private Action clearHandler;
    /// <summary>
    /// Runs a FlexCell operation. Its boolean result is read only for Ctrl+V, where true marks the
    /// key as handled; with several subscribers, a multicast Func returns the last one's result.
    /// </summary>
    private Func<FlexCell, bool> commandHandler;
    /// <summary>
    /// Undo callback for Ctrl+Z and the Undo menu item; a true result marks Ctrl+Z as handled.
    /// </summary>
    private Func<bool> undoHandler;
    /// <summary>
    /// Invoked by the Revert menu item.
    /// </summary>
    private Action redoHandler;
    /// <summary>
    /// Maps the default +/- step, such as 0.01 for two decimals, to the step actually applied.
    /// </summary>
    private Func<double, double> stepHandler;
    /// <summary>
    /// Called with (source row, source column, new value, initial value) before an undo record is
    /// made. It returns the pair to use, so the host can rewrite both the value to write and the
    /// value undo will restore.
    /// </summary>
    private Func<int, int, double, double, Tuple<double, double>> editFilter;
    /// <summary>
    /// Invoked after each undo-recording edit in SetCellValue.
    /// </summary>
    private Action valueChangedHandler;

    /// <summary>
    /// Applied to every write in SetCellValue, undo replays included, after the undo record is
    /// made; the grid and charts receive its result.
    /// </summary>
    private Func<int, int, double, double> valueFilter;
    #endregion Fields.Event

    #region Fields.Style
    /// <summary>
    /// LowColor, MidColor and HighColor form the gradient for cells equal to their baseline; the
    /// dark-mode variants are dimmer versions of the same hues.
    /// </summary>
    private static readonly Color LowColor = System.Windows.Forms.Application.IsDarkModeEnabled ? Color.FromArgb(255, 0, 204, 0) : Color.FromArgb(255, 0, 255, 0);
    private static readonly Color MidColor = System.Windows.Forms.Application.IsDarkModeEnabled ? Color.FromArgb(255, 204, 204, 0) : Color.FromArgb(255, 255, 255, 0);
    private static readonly Color HighColor = System.Windows.Forms.Application.IsDarkModeEnabled ? Color.FromArgb(255, 230, 149, 0) : Color.FromArgb(255, 255, 165, 0);
    /// <summary>
    /// The Negative and Positive light/dark pairs are the endpoints of the deviation gradients in
    /// ApplyCellStyle. They are identical in both modes; only NeutralColor changes.
    /// </summary>
    private static readonly Color NegativeLightColor = System.Windows.Forms.Application.IsDarkModeEnabled ? Color.FromArgb(255, 220, 220, 255) : Color.FromArgb(255, 220, 220, 255);
    private static readonly Color NegativeDarkColor = System.Windows.Forms.Application.IsDarkModeEnabled ? Color.FromArgb(255, 140, 140, 255) : Color.FromArgb(255, 140, 140, 255);
    private static readonly Color PositiveLightColor = System.Windows.Forms.Application.IsDarkModeEnabled ? Color.FromArgb(255, 255, 220, 220) : Color.FromArgb(255, 255, 220, 220);
    private static readonly Color PositiveDarkColor = System.Windows.Forms.Application.IsDarkModeEnabled ? Color.FromArgb(255, 255, 100, 100) : Color.FromArgb(255, 255, 100, 100);
    private static readonly Color NeutralColor = System.Windows.Forms.Application.IsDarkModeEnabled ? Color.FromArgb(255, 191, 191, 191) : System.Drawing.SystemColors.Window;
    /// <summary>
    /// Background of the fixed header cells, applied in dark mode.
    /// </summary>
    private static readonly Color FixedColor = Color.FromArgb(255, 180, 180, 180);
    #endregion Fields.Style

    #region Fields.Grap
    /// <summary>
    /// Built from the (minimum, maximum) of the data cells in RecalculateValueRange. ApplyCellStyle
    /// divides by its eavb() and measures from its two other accessors.
    /// </summary>
    private Point2D valueRange;
    /// <summary>
    /// Sum of the data cells divided by their count, set in RecalculateValueRange.
    /// </summary>
    private double valueAverage;
    /// <summary>
    /// Set by the +/- keys so the colours are recomputed once, on the next selection change,
    /// instead of after every key press.
    /// </summary>
    private bool recalculatePending;
    /// <summary>
    /// Cell being edited, stored as X = grid row and Y = grid column, with its value at StartEdit;
    /// DataGrid_CellChanged uses both to keep the pre-edit value for undo.
    /// </summary>
    private Point editCell;
    private double editInitialValue;
    /// <summary>
    /// Host check, passed to BuildContextMenu, that can enable Revert even when EditHistory is
    /// empty.
    /// </summary>
    private Func<bool> canRevert;
    /// <summary>
    /// Zero-based data cell being dragged on the 3D chart, with X = column and Y = row; (-1, -1)
    /// means none.
    /// </summary>
    private Point dragCell3D = new Point(-1, -1);
    private bool dragging3D;
    /// <summary>
    /// dragScale is data units per screen pixel on the Z axis, dragValue is the value shown while
    /// dragging, and dragStartValue is the grid value when the drag began.
    /// </summary>
    private double dragStartValue, dragValue, dragScale;
    /// <summary>
    /// Mouse position at the end of the last Chart3D mouse move; drag and rotation deltas use it,
    /// and Chart3D_Paint uses it to find the cell under the pointer.
    /// </summary>
    private Point lastMousePosition;
    /// <summary>
    /// Data coordinates of the last 3D hit; hover3D says whether the marker should be drawn.
    /// </summary>
    private PointF hoverPoint3D;
    private float hoverZ3D;
    private bool hover3D;

    /// <summary>
    /// Nearest 2D point, with X = series index and Y = point index; (-1, -1) means none, which
    /// keeps a drag from starting.
    /// </summary>
    private Point hoverIndex2D = new Point(-1, -1);
    private PointF hoverPoint2D;
    private bool hover2D;
    private bool dragging2D;

    /// <summary>
    /// Title texts painted by the title boxes. UpdateTitles sets them and invalidates a box only
    /// when its text changes.
    /// </summary>
    private string primaryTitle;
    private string secondaryTitle;
    /// <summary>
    /// Items appended to the titles in parentheses and used for headers in CreateDataSet;
    /// LoadDataSet keeps the previous ones when it has nothing new to set.
    /// </summary>
    private ActionItem primaryItem;
    private ActionItem secondaryItem;
    #endregion Fields.Grap
    #endregion ChartGridControl
    #endregion Fields

    #region Constructor
    /// <summary>
    /// Builds the designer controls first, since every later line reaches into them. It then
    /// applies ToolStripTags, the menu icons and the dark-mode colours, and finally docks both
    /// charts to fill Panel2, where the designer had anchored them.
    /// </summary>
    public ChartGridControl()
    {
        InitializeComponent();
        ToolStripTags.Apply(this);

        // Icons are requested at the menu's scaled image width so they match the current scaling.
        int imageSize = this.contextMenu.ImageScalingSize.Width;
        this.copyMenuItem.Image = ResourceImages.aelt(ObjectIdentifiers5.chwm, imageSize);
        this.pasteMergeMenuItem.Image = ResourceImages.aelt(ObjectIdentifiers5.chwn, imageSize);
        this.undoMenuItem.Image = ResourceImages.aelt(ObjectIdentifiers5.chwj, imageSize);

        if (System.Windows.Forms.Application.IsDarkModeEnabled)
        {
            this.Chart3D.ChartArea.Style.BackColor = System.Drawing.SystemColors.Control;
            this.Chart3D.Legend.Style.BackColor = System.Drawing.SystemColors.Control;
            this.Chart3D.ChartArea.View.BackColor = System.Drawing.SystemColors.Window;
            this.Chart3D.ChartArea.View.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DataGrid.Styles.Normal.BackColor = NeutralColor;
            this.DataGrid.Styles.Normal.ForeColor = Color.Black;
            this.DataGrid.Styles.Fixed.BackColor = FixedColor;
            this.DataGrid.Styles.Fixed.ForeColor = Color.Black;
            this.DataGrid.Styles.Highlight.ForeColor = Color.FromArgb(230, 230, 230);
        }

        this.DataGrid.Styles.Normal.Margins = new Margins(0, 0, 0, 0);
        this.chart2D.Dock = DockStyle.Fill;
        this.Chart3D.Dock = DockStyle.Fill;
    }
    #endregion Constructor

    #region Methods

    #region Methods.Events
    /// <summary>
    /// Each Add/Remove pair combines a handler into one of the delegate fields with += or -=;
    /// removing a handler that was never added leaves the field as it was.
    /// </summary>
    public void AddRefreshHandler(Action handler)
    {
        this.refreshHandler += handler;
    }

    public void RemoveRefreshHandler(Action handler)
    {
        this.refreshHandler -= handler;
    }

    public void AddDetailsHandler(Action handler)
    {
        this.detailsHandler += handler;
    }

    public void RemoveDetailsHandler(Action handler)
    {
        this.detailsHandler -= handler;
    }

    public void AddSmoothingChangedHandler(Action handler)
    {
        this.smoothingChangedHandler += handler;
    }

    public void RemoveSmoothingChangedHandler(Action handler)
    {
        this.smoothingChangedHandler -= handler;
    }

    /// <summary>
    /// This overload, picked by its five-argument delegate type, feeds selectionHandler, not
    /// refreshHandler.
    /// </summary>
    public void AddRefreshHandler(Action<C1FlexGrid, int, int, int, int> handler)
    {
        this.selectionHandler += handler;
    }

    public void RemoveRefreshHandler(Action<C1FlexGrid, int, int, int, int> handler)
    {
        this.selectionHandler -= handler;
    }

    public void AddCopyHandler(Action handler)
    {
        this.copyHandler += handler;
    }

    public void RemoveCopyHandler(Action handler)
    {
        this.copyHandler -= handler;
    }

    public void AddClearHandler(Action handler)
    {
        this.clearHandler += handler;
    }

    public void RemoveClearHandler(Action handler)
    {
        this.clearHandler -= handler;
    }

    /// <summary>
    /// The AddCommandHandler overloads each feed a different field, chosen by delegate type:
    /// FlexCell goes to commandHandler, no argument to undoHandler, one double to stepHandler, four
    /// arguments with a tuple result to editFilter, and three arguments to valueFilter.
    /// </summary>
    public void AddCommandHandler(Func<FlexCell, bool> handler)
    {
        this.commandHandler += handler;
    }

    public void RemoveCommandHandler(Func<FlexCell, bool> handler)
    {
        this.commandHandler -= handler;
    }

    public void AddCommandHandler(Func<bool> handler)
    {
        this.undoHandler += handler;
    }

    public void RemoveCommandHandler(Func<bool> handler)
    {
        this.undoHandler -= handler;
    }

    public void AddRedoHandler(Action handler)
    {
        this.redoHandler += handler;
    }

    public void RemoveRedoHandler(Action handler)
    {
        this.redoHandler -= handler;
    }

    public void AddCommandHandler(Func<double, double> handler)
    {
        this.stepHandler += handler;
    }

    public void RemoveCommandHandler(Func<double, double> handler)
    {
        this.stepHandler -= handler;
    }

    public void AddCommandHandler(Func<int, int, double, double, Tuple<double, double>> handler)
    {
        this.editFilter += handler;
    }

    public void RemoveCommandHandler(Func<int, int, double, double, Tuple<double, double>> handler)
    {
        this.editFilter -= handler;
    }

    public void AddValueChangedHandler(Action handler)
    {
        this.valueChangedHandler += handler;
    }

    public void RemoveValueChangedHandler(Action handler)
    {
        this.valueChangedHandler -= handler;
    }

    public void AddCommandHandler(Func<int, int, double, double> handler)
    {
        this.valueFilter += handler;
    }

    public void RemoveCommandHandler(Func<int, int, double, double> handler)
    {
        this.valueFilter -= handler;
    }
    #endregion Methods.Events

    #region ChartGridControl

    #region Methods.Style
    /// <summary>
    /// Makes two passes over the data cells. The first collects minimum, maximum and sum into
    /// valueRange and valueAverage; the second colours each cell against its baseline from
    /// AppModel. Every data cell must hold a boxed double, or the casts throw.
    /// </summary>
    public void RecalculateValueRange()
    {
        // Starting at the opposite extremes lets the first cell replace both bounds. With no data
        // rows or columns, the bounds stay as set and the average divides zero by zero, giving
        // NaN.
        double minValue = double.MaxValue, maxValue = double.MinValue;

        valueAverage = 0.0;
        for (int ir = 1; ir < this.DataGrid.Rows.Count; ir++)
        {
            for (int ic = 1; ic < this.DataGrid.Cols.Count; ic++)
            {
                // In the paired layout, columns 1 and 3 hold axis bins rather than values, so they
                // are left out of the range.
                if (this.PairedLayout)
                {
                    switch (ic)
                    {
                        case 1:
                        case 3:
                            continue;
                    }
                }
                double value = (double)this.DataGrid[ir, ic];
                if (value < minValue) { minValue = value; }
                if (value > maxValue) { maxValue = value; }
                valueAverage += value;
            }
        }
        valueRange = new Point2D(minValue, maxValue);
        // The divisor counts every data cell of the grid: Rows.Count 4 and Cols.Count 5 give 3 * 4
        // = 12.
        valueAverage /= (this.DataGrid.Rows.Count - 1) * (this.DataGrid.Cols.Count - 1);

        for (int ir = 1; ir < this.DataGrid.Rows.Count; ir++)
        {
            for (int ic = 1; ic < this.DataGrid.Cols.Count; ic++)
            {
                // Skipped columns keep whatever style they had and take no part in colouring.
                if (this.SkippedColumns.Contains(ic))
                {
                    continue;
                }
                Quantity data;
                if (this.PairedLayout)
                {
                    switch (ic)
                    {
                        case 1:
                        case 3:
                            continue;
                        default:
                            // Grid column 2 maps to model row 2(r - 1) and column 4 to 2(r - 1) +
                            // 1, both in model column 0, so grid row 3 shows model rows 4 and 5.
                            if (ic == 2)
                            {
                                data = AppModel.Cells[((ir - 1) * 2) + 0, 0];
                            }
                            else if (ic == 4)
                            {
                                data = AppModel.Cells[((ir - 1) * 2) + 1, 0];
                            }
                            else
                            {
                                throw new System.ArgumentOutOfRangeException();
                            }
                            break;
                    }
                }
                else
                {
                    // Normal layout: grid cell (ir, ic) is model cell (ir - 1, ic - 1).
                    data = AppModel.Cells[ir - 1, ic - 1];
                }
                // When GetNamedResource() of the cell's GetUnit() is non-null, the model value is
                // read through fvxz(); otherwise the plain GetValue() is used. The grid cell is
                // coloured by how it differs from this model value.
                double baseline = data.GetUnit().GetNamedResource() != null ? data.GetValue(GetDiagnosticInfo().fvxz()) : data.GetValue();

                ApplyCellStyle(ir, ic, baseline);
            }
        }
    }

    /// <summary>
    /// Chooses one of three colourings: by sign in CustomGraph mode, by distance from the baseline
    /// when the cell differs from it, and otherwise by position between the range ends and the
    /// average. Each mixes two colours channel by channel as from + (to - from) * dist, then
    /// applies a cached style.
    /// </summary>
    private void ApplyCellStyle(int y, int x, double baseline)
    {
        double cellValue = (double)DataGrid[y, x];
        Color result;
        if (Mode == ViewMode.CustomGraph)
        {
            Color negative, positive;
            if (cellValue < 0)
            {
                negative = NegativeLightColor;
                positive = NegativeDarkColor;
            }
            else if (cellValue > 0)
            {
                negative = PositiveLightColor;
                positive = PositiveDarkColor;
            }
            else
            {
                negative = NeutralColor;
                positive = NeutralColor;
            }

            // The distance is scaled by eavb() and clamped to [0, 1], so anything farther
            // saturates at the dark colour. For example, dist 0.5 from NegativeLightColor (220,
            // 220, 255) to NegativeDarkColor (140, 140, 255) gives (180, 180, 255).
            double dist = Math.Abs(cellValue) / valueRange.eavb();

            if (dist < 0)
            {
                dist = 0;
            }

            if (dist > 1)
            {
                dist = 1;
            }

            result = Color.FromArgb(
                (byte)(negative.A + ((positive.A - negative.A) * dist)),
                (byte)(negative.R + ((positive.R - negative.R) * dist)),
                (byte)(negative.G + ((positive.G - negative.G) * dist)),
                (byte)(negative.B + ((positive.B - negative.B) * dist))
            );
        }
        else if (cellValue != baseline)
        {
            Color negative, positive;
            // Equal values go to the last branch, so here <= only catches values below the
            // baseline.
            if (cellValue <= baseline)
            {
                negative = NegativeLightColor;
                positive = NegativeDarkColor;
            }
            else
            {
                negative = PositiveLightColor;
                positive = PositiveDarkColor;
            }

            // Same scaling as the sign case, but measured from the baseline, so a cell 0.5 *
            // eavb() above it gets the midpoint of the Positive pair.
            double dist = Math.Abs(cellValue - baseline) / valueRange.eavb();

            if (dist < 0)
            {
                dist = 0;
            }

            if (dist > 1)
            {
                dist = 1;
            }

            result = Color.FromArgb(
                (byte)(negative.A + ((positive.A - negative.A) * dist)),
                (byte)(negative.R + ((positive.R - negative.R) * dist)),
                (byte)(negative.G + ((positive.G - negative.G) * dist)),
                (byte)(negative.B + ((positive.B - negative.B) * dist))
            );
        }
        else
        {
            // With eavb() zero no gradient can be scaled, so the cell gets MidColor when
            // __nb8cee47efa519f7867a52e89() is non-zero and NeutralColor otherwise.
            if (valueRange.eavb() == 0)
            {
                result = valueRange.__nb8cee47efa519f7867a52e89() != 0 ? MidColor : NeutralColor;
            }
            else if (cellValue <= valueAverage)
            {
                // dist runs from 0 at __nb8cee47efa519f7867a52e89() to 1 at valueAverage, moving
                // from LowColor toward MidColor.
                double dist = (cellValue - valueRange.__nb8cee47efa519f7867a52e89()) / (valueAverage - valueRange.__nb8cee47efa519f7867a52e89());

                result = Color.FromArgb(
                    (byte)(LowColor.A + ((MidColor.A - LowColor.A) * dist)),
                    (byte)(LowColor.R + ((MidColor.R - LowColor.R) * dist)),
                    (byte)(LowColor.G + ((MidColor.G - LowColor.G) * dist)),
                    (byte)(LowColor.B + ((MidColor.B - LowColor.B) * dist))
                );
            }
            else
            {
                // dist runs from 0 at __nf037f2016ffc4d80a71ac71a() to 1 at valueAverage, so the
                // top of the range is HighColor and the average is MidColor.
                double dist = (valueRange.__nf037f2016ffc4d80a71ac71a() - cellValue) / (valueRange.__nf037f2016ffc4d80a71ac71a() - valueAverage);

                result = Color.FromArgb(
                    (byte)(HighColor.A + ((MidColor.A - HighColor.A) * dist)),
                    (byte)(HighColor.R + ((MidColor.R - HighColor.R) * dist)),
                    (byte)(HighColor.G + ((MidColor.G - HighColor.G) * dist)),
                    (byte)(HighColor.B + ((MidColor.B - HighColor.B) * dist))
                );
            }
        }

        // The ARGB integer is both the cache key and the style name; opaque white, for example, is
        // -1 and becomes the style named -1. Invariant culture keeps the name identical across
        // locales.
        int hash = result.ToArgb();
        if (cellStyles.TryGetValue(hash, out var style))
        {
            DataGrid.SetCellStyle(y, x, style);
            return;
        }

        style = DataGrid.Styles.Add(hash.ToString(System.Globalization.CultureInfo.InvariantCulture));
        style.BackColor = result;
        DataGrid.SetCellStyle(y, x, style);
        cellStyles.Add(hash, style);
    }
    #endregion Methods.Style

    #region Methods.Value
    /// <summary>
    /// Reads a grid cell as a double whether it holds a boxed double or a boxed int; any other
    /// content, null included, throws InvalidCastException. CreateDataSet uses it for headers,
    /// which may be ints.
    /// </summary>
    public double GetNumericCell(int y, int x)
    {
        if (this.DataGrid[y, x] is double)
        {
            return (double)this.DataGrid[y, x];
        }
        else if (this.DataGrid[y, x] is int)
        {
            return (int)this.DataGrid[y, x];
        }
        throw new InvalidCastException();
    }
    #endregion Methods.Value

    #region Methods.Grid.Method
    /// <summary>
    /// Returns a mask sized by the model's row and column counts, with true at every position named
    /// in a group still in EditHistory; Position.Y indexes the row and X the column.
    /// </summary>
    public bool[,] GetEditedCells()
    {
        bool[,] updates = new bool[AppModel.RowIndex.items.Length, AppModel.ColumnIndex.items.Length];

        foreach (var entry in this.EditHistory)
        {
            foreach (var item in entry.Item2)
            {
                updates[item.Position.Y, item.Position.X] = true;
            }
        }
        return updates;
    }
    #endregion Methods.Grid.Method

    #endregion ChartGridControl

    #region Methods.Java

    public DiagnosticInfo GetDiagnosticInfo()
    {
        return this.diagnosticInfo;
    }

    private void SetDiagnosticInfo(DiagnosticInfo value)
    {
        this.diagnosticInfo = value;
    }

    /// <summary>
    /// Sum of all row heights, header row included, plus 2 pixels; FitFormToGrid uses it as the
    /// client height the grid needs.
    /// </summary>
    public int GetRowsExtent()
    {
        return this.DataGrid.Rows.Cast<Row>().Sum(r => r.Height) + 2;
    }

    /// <summary>
    /// Column counterpart of GetRowsExtent, used as the client width the grid needs.
    /// </summary>
    public int GetColumnsExtent()
    {
        return this.DataGrid.Cols.Cast<Column>().Sum(c => c.Width) + 2;
    }

    /// <summary>
    /// Resizes the host form's client area to the grid's extent, but only when the splitter shows
    /// no border, the chart panel is collapsed, a form exists, Shift is not held and the window is
    /// in the normal state. Inside an MDI parent, it also keeps the result within the MdiClient
    /// area.
    /// </summary>
    public void FitFormToGrid()
    {
        if (Splitter.BorderStyle != System.Windows.Forms.BorderStyle.None)
        { return; }
        if (!Splitter.Panel2Collapsed)
        { return; }
        System.Windows.Forms.Form form = this.FindForm();
        if (form == null)
        { return; }
        if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
        { return; }
        if (form.WindowState != FormWindowState.Normal)
        { return; }
        // deltaX and deltaY are the client width and height needed to show the whole grid from
        // this control's offset.
        int deltaX = this.Left + this.DataGrid.Left + GetColumnsExtent(), deltaY = this.Top + this.DataGrid.Top + GetRowsExtent();
        // width and height are this control's size minus the form's client size; they are added to
        // the deltas when testing against the MdiClient bounds.
        int width = this.Width - form.ClientSize.Width, height = this.Height - form.ClientSize.Height;
        if (form.MdiParent != null)
        {
            foreach (Control control in form.MdiParent.Controls)
            {
                if (control is System.Windows.Forms.MdiClient)
                {
                    System.Windows.Forms.MdiClient client = (control as System.Windows.Forms.MdiClient);
                    // If the result is too tall for the MdiClient, this control's Top moves up but
                    // not below 5. If it is still too tall, the height shrinks to fit and a
                    // vertical scroll bar's width is added, since the grid will then need that
                    // bar.
                    if (this.Top + deltaY + height > client.ClientSize.Height)
                    {
                        this.Top = Math.Max(5, client.ClientSize.Height - deltaY - height);
                        if (this.Top + deltaY + height > client.ClientSize.Height)
                        {
                            deltaY = client.ClientSize.Height - this.Top - height;
                            deltaX += System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
                        }
                    }
                    // The same is done for width. The horizontal scroll bar this adds may push the
                    // height over the limit again, so the height is re-clamped.
                    if (this.Left + deltaX + width > client.ClientSize.Width)
                    {
                        this.Left = Math.Max(5, client.ClientSize.Width - deltaX - width);
                        if (this.Left + deltaX + width > client.ClientSize.Width)
                        {
                            deltaX = client.ClientSize.Width - this.Left - width;
                            deltaY += System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight;
                            if (this.Top + deltaY + height > client.ClientSize.Height)
                            {
                                deltaY = client.ClientSize.Height - this.Top - height;
                            }
                        }
                    }
                    break;
                }
            }
        }
        // Writes only on a change, and each side is at least MinimumSize minus the form's border:
        // MinimumSize.Width 300 with a 16-pixel frame allows no less than 284.
        if (form.ClientSize.Width != deltaX || form.ClientSize.Height != deltaY)
        { form.ClientSize = new System.Drawing.Size(Math.Max(form.MinimumSize.Width - (form.Width - form.ClientSize.Width), deltaX), Math.Max(form.MinimumSize.Height - (form.Height - form.ClientSize.Height), deltaY)); }
    }
    #endregion Methods.Java

    #region Methods.Chart

    /// <summary>
    /// A non-fixed title gets the Hand cursor, which the paint handlers show as underlining and
    /// which the click handlers and BuildContextMenu read as enabled. A box is repainted only when
    /// its cursor changes.
    /// </summary>
    public void SetPanelCursors(bool primaryFixed, bool secondaryFixed)
    {
        Cursor cursor = this.Cursor;
        if (!primaryFixed)
        {
            cursor = Cursors.Hand;
        }
        if (this.primaryTitleBox.Cursor != cursor)
        {
            this.primaryTitleBox.Cursor = cursor;
            primaryTitleBox.Invalidate();
        }

        cursor = this.Cursor;
        if (!secondaryFixed)
        {
            cursor = Cursors.Hand;
        }
        if (this.secondaryTitleBox.Cursor != cursor)
        {
            this.secondaryTitleBox.Cursor = cursor;
            secondaryTitleBox.Invalidate();
        }
    }

    public string GetPrimaryTitle()
    {
        return this.primaryTitle;
    }
    private void SetPrimaryTitle(string value)
    {
        this.primaryTitle = value;
    }
    public string GetSecondaryTitle()
    {
        return this.secondaryTitle;
    }
    private void SetSecondaryTitle(string value)
    {
        this.secondaryTitle = value;
    }
    #endregion Methods.Chart

    #region Methods.Java.Data
    public ActionItem GetPrimaryItem()
    {
        return this.primaryItem;
    }
    private void SetPrimaryItem(ActionItem value)
    {
        this.primaryItem = value;
    }
    public ActionItem GetSecondaryItem()
    {
        return this.secondaryItem;
    }
    private void SetSecondaryItem(ActionItem value)
    {
        this.secondaryItem = value;
    }
    #endregion Methods.Java.Data

    #region Methods.Chart
    #region ChartGridControl
    private static readonly System.Drawing.Pen MarkerPen = new Pen(System.Drawing.Color.Red, 2.0f);

    /// <summary>
    /// A null argument makes the title derived: the index's errorCode name unless it is null or
    /// Command.Root, else its label, then the item text in parentheses unless the item is null or
    /// ValueToken.bgut. Label Rows with item text abc gives Rows (abc); with no name or label, the
    /// result is a space followed by (abc).
    /// </summary>
    private void UpdateTitles(string primary, string secondary)
    {
        if (primary == null)
        {
            if (AppModel.RowIndex.errorCode != null && AppModel.RowIndex.errorCode != Command.Root)
            {
                primary = AppModel.RowIndex.errorCode.Name;
            }
            else if (!string.IsNullOrEmpty(AppModel.RowIndex.label))
            {
                primary = AppModel.RowIndex.label;
            }

            if (this.GetPrimaryItem() != null && this.GetPrimaryItem() != ValueToken.bgut)
            {
                primary = $"{primary} ({this.GetPrimaryItem().__na8813e8f2fb8f1323c8ebfb3()})";
            }
        }
        // Repaints only when the text actually changed.
        if (this.GetPrimaryTitle() != primary)
        {
            this.SetPrimaryTitle(primary);

            primaryTitleBox.Invalidate();
        }

        if (secondary == null)
        {
            if (AppModel.ColumnIndex.errorCode != null && AppModel.ColumnIndex.errorCode != Command.Root)
            {
                secondary = AppModel.ColumnIndex.errorCode.Name;
            }
            else if (!string.IsNullOrEmpty(AppModel.ColumnIndex.label))
            {
                secondary = AppModel.ColumnIndex.label;
            }

            if (this.GetSecondaryItem() != null && this.GetSecondaryItem() != ValueToken.bgut)
            {
                secondary = $"{secondary} ({this.GetSecondaryItem().__na8813e8f2fb8f1323c8ebfb3()})";
            }
        }
        if (this.GetSecondaryTitle() != secondary)
        {
            this.SetSecondaryTitle(secondary);
            secondaryTitleBox.Invalidate();
        }

    }

    /// <summary>
    /// Replaces the model and rebuilds everything from it: titles and items, grid size, headers and
    /// values, formats, colours, the previous selection, and the 2D and 3D chart data. rowItem and
    /// columnItem override the items taken from the first index entries, null titles are derived by
    /// UpdateTitles, and editable sets AllowEditing.
    /// </summary>
    public void LoadDataSet(Matrix2<object, object> data, byte decimals, bool editable, ActionItem rowItem, ActionItem columnItem, string rowTitle, string columnTitle)
    {
        this.AppModel = data;
        this.typicalLabel.Visible = this.ToggleChecked;

        // The first cell's GetUnit() and the decimals go into the new DiagnosticInfo, so the model
        // needs at least one cell.
        SetDiagnosticInfo(new DiagnosticInfo(data.Cells[0, 0].GetUnit(), decimals));

        // If rowItem is null and the first row entry is not a NumericItem, the primary item from
        // the previous load stays; the same holds for the secondary item below.
        if (rowItem != null)
        {
            SetPrimaryItem(rowItem);
        }
        else if (data.RowIndex.items.Length > 0 && data.RowIndex.items[0] is NumericItem)
        {
            SetPrimaryItem((data.RowIndex.items[0] as NumericItem).GetUnit());
        }

        if (columnItem != null)
        {
            SetSecondaryItem(columnItem);
        }
        else if (data.ColumnIndex.items.Length > 0 && data.ColumnIndex.items[0] is NumericItem)
        {
            SetSecondaryItem((data.ColumnIndex.items[0] as NumericItem).GetUnit());
        }

        UpdateTitles(rowTitle, columnTitle);

        // The selection is saved before resizing and restored, clamped to the new size, after
        // EndInit.
        CellRange range = DataGrid.Selection;

        // BeginInit and isUpdating keep the bulk writes below from being handled as edits; both
        // are released before the grid is recoloured.
        this.DataGrid.BeginInit();
        this.isUpdating = true;
        if (this.PairedLayout)
        {
            // Each grid row holds two model rows: upper bound 5 (six rows) gives 5 / 2 + 2 = 4
            // grid rows, one header and three data rows. Column 0 is hidden and the grid gets the
            // fixed five columns.
            this.DataGrid.Rows.Count = (data.Cells.GetUpperBound(0) / 2) + 2;

            this.DataGrid.Cols[0].Visible = false;
            this.DataGrid.Cols.Count = 5;
        }
        else
        {
            // Upper bound + 1 is the count, and one more row or column holds the header, so a 10
            // by 8 model gives 11 rows and 9 columns.
            this.DataGrid.Rows.Count = data.Cells.GetUpperBound(0) + 2;
            this.DataGrid.Cols.Count = data.Cells.GetUpperBound(1) + 2;
        }

        foreach (Row row in DataGrid.Rows)
        {
            // Rows are 16 logical units high, scaled by LogicalToDeviceUnits for the current DPI.
            row.Height = this.LogicalToDeviceUnits(16);
        }

        for (int c = 0; c < this.DataGrid.Cols.Count; c++)
        {
            this.DataGrid.Cols[c].AllowSorting = false;
            if (c > 0)
            {
                // Data columns are typed double so user entries are stored as doubles, which the
                // (double) casts throughout this class depend on.
                this.DataGrid.Cols[c].DataType = typeof(double);
            }
        }

        List<double> headerValues = new();
        if (!this.PairedLayout)
        {
            // Row headers that are NumericItem, double or int are written as numbers and collected
            // for the decimal count. Any other object is written as is and left out of that count,
            // and grid rows beyond the row index stay empty.
            for (int r = 1; r < this.DataGrid.Rows.Count; r++)
            {
                if (data.RowIndex.items.Length >= r)
                {
                    if (data.RowIndex.items[r - 1] is NumericItem)
                    {
                        this.DataGrid.SetData(r, 0, (data.RowIndex.items[r - 1] as NumericItem).GetValue());
                        headerValues.Add((data.RowIndex.items[r - 1] as NumericItem).GetValue());
                    }
                    else if (data.RowIndex.items[r - 1] is double)
                    {
                        this.DataGrid.SetData(r, 0, (double)data.RowIndex.items[r - 1]);
                        headerValues.Add((double)data.RowIndex.items[r - 1]);
                    }
                    else if (data.RowIndex.items[r - 1] is int)
                    {
                        this.DataGrid.SetData(r, 0, (int)data.RowIndex.items[r - 1]);
                        headerValues.Add((int)data.RowIndex.items[r - 1]);
                    }
                    else
                    {
                        this.DataGrid.SetData(r, 0, data.RowIndex.items[r - 1]);
                    }
                }
            }
        }

        int rowHeaderDecimals = 0;
        if (headerValues.Count > 0)
        {
            // NumberFormatter.dwni derives the header decimal count from the collected values;
            // with no numeric header it stays 0, so the column shows N0.
            rowHeaderDecimals = NumberFormatter.dwni(headerValues, 20);
        }

        this.DataGrid.Cols[0].Format = "N" + rowHeaderDecimals.ToString();

        headerValues = new();
        if (PairedLayout)
        {
            // The paired layout uses fixed captions for the bin columns and the axis titles for
            // the value columns.
            this.DataGrid.Rows[0].TextAlign = TextAlignEnum.CenterCenter;
            this.DataGrid.SetData(0, 1, "X-Axis Bin");
            this.DataGrid.SetData(0, 2, GetPrimaryTitle());
            this.DataGrid.SetData(0, 3, "Y-Axis Bin");
            this.DataGrid.SetData(0, 4, GetSecondaryTitle());
        }
        else
        {
            for (int c = 1; c < this.DataGrid.Cols.Count; c++)
            {
                if (data.ColumnIndex.items.Length >= c)
                {
                    if (data.ColumnIndex.items[c - 1] is NumericItem)
                    {
                        this.DataGrid.SetData(0, c, (data.ColumnIndex.items[c - 1] as NumericItem).GetValue());
                        headerValues.Add((data.ColumnIndex.items[c - 1] as NumericItem).GetValue());
                    }
                    else if (data.ColumnIndex.items[c - 1] is double)
                    {
                        this.DataGrid.SetData(0, c, (double)data.ColumnIndex.items[c - 1]);
                        headerValues.Add((double)data.ColumnIndex.items[c - 1]);
                    }
                    else if (data.ColumnIndex.items[c - 1] is int)
                    {
                        this.DataGrid.SetData(0, c, (int)data.ColumnIndex.items[c - 1]);
                        headerValues.Add((int)data.ColumnIndex.items[c - 1]);
                    }
                    else
                    {
                        this.DataGrid.SetData(0, c, data.ColumnIndex.items[c - 1]);
                    }
                }
            }
        }

        int columnHeaderDecimals = 0;
        if (headerValues.Count > 0)
        {
            columnHeaderDecimals = NumberFormatter.dwni(headerValues, 20);
        }

        // The header row's format uses the decimal count from the numeric column headers.
        this.DataGrid.Rows[0].Format = "N" + columnHeaderDecimals.ToString();

        for (int r = 1; r < this.DataGrid.Rows.Count; r++)
        {
            for (int c = 1; c < this.DataGrid.Cols.Count; c++)
            {
                if (this.PairedLayout)
                {
                    // Bin columns read RowIndex entries 2(r - 1) and 2(r - 1) + 1 as NumericItem;
                    // an entry of another type gives null, and the GetValue call throws.
                    if (c == 1)
                    {
                        this.DataGrid.SetData(r, c, (data.RowIndex.items[((r - 1) * 2) + 0] as NumericItem).GetValue());
                    }
                    else if (c == 3)
                    {
                        this.DataGrid.SetData(r, c, (data.RowIndex.items[((r - 1) * 2) + 1] as NumericItem).GetValue());
                    }
                    if (c == 2)
                    {
                        this.DataGrid.SetData(r, c, data.Cells[(r - 1) * 2, 0].GetValue());
                    }
                    else if (c == 4)
                    {
                        this.DataGrid.SetData(r, c, data.Cells[((r - 1) * 2) + 1, 0].GetValue());
                    }
                }
                else
                {
                    this.DataGrid.SetData(r, c, data.Cells[r - 1, c - 1].GetValue());
                }
            }
        }

        // Text columns use N4, and every other data column uses the decimal count fvxy, the same
        // rule SetDecimalPlaces applies later.
        for (int c = 1; c < this.DataGrid.Cols.Count; c++)
        {
            if (this.TextColumns.Contains(c))
            {
                this.DataGrid.Cols[c].Format = "N4";
            }
            else
            {
                this.DataGrid.Cols[c].Format = "N" + this.GetDiagnosticInfo().fvxy;
            }
        }

        // isUpdating is cleared before recolouring, and AutoSizeColumns runs before EndInit.
        this.isUpdating = false;
        RecalculateValueRange();

        this.DataGrid.AllowEditing = editable;
        AutoSizeColumns();
        this.DataGrid.EndInit();

        // A selection reaching row 20 in a grid now 11 rows tall is clamped to row 10.
        this.DataGrid.Row = Math.Min(range.r1, this.DataGrid.Rows.Count - 1);
        this.DataGrid.Col = Math.Min(range.c1, this.DataGrid.Cols.Count - 1);
        this.DataGrid.RowSel = Math.Min(range.r2, this.DataGrid.Rows.Count - 1);
        this.DataGrid.ColSel = Math.Min(range.c2, this.DataGrid.Cols.Count - 1);

        if (this.Show2DChart)
        {
            chart2D.AxisX.Title = this.SeriesByRow ? this.GetSecondaryTitle() : this.GetPrimaryTitle();
            chart2D.AxisY.Title = this.GetDiagnosticInfo().fvxz().__na8813e8f2fb8f1323c8ebfb3();
            chart2D.AxisY.AxisLine = true;

            // The chart is rebuilt from the grid rather than the model, so it shows exactly what
            // the grid shows; the design-time series is dropped here.
            chart2D.Series.Clear();
            for (int r = 1; r < this.DataGrid.Rows.Count; r++)
            {
                if (this.SeriesByRow)
                {
                    // Series by row: one series per data row, named by its row header in the
                    // row-header format.
                    C1.Win.Chart.Series summary = new C1.Win.Chart.Series();
                    summary.BindingX = "X";
                    summary.Binding = "Y";
                    summary.DataSource = new ObservableCollection<PointF>();
                    chart2D.Series.Add(summary);

                    if (this.DataGrid[r, 0] != null)
                    {
                        summary.Name = this.DataGrid[r, 0] is double ? ((double)this.DataGrid[r, 0]).ToString("N" + rowHeaderDecimals.ToString()) : this.DataGrid[r, 0].ToString();
                    }
                }

                for (int c = 1; c < this.DataGrid.Cols.Count; c++)
                {
                    // Series by column: all column series are created during the first data row,
                    // so later rows can add to Series[c - 1].
                    if (!this.SeriesByRow && r == 1)
                    {
                        C1.Win.Chart.Series amounts = new C1.Win.Chart.Series();
                        amounts.BindingX = "bXn6QlRGKL";
                        amounts.Binding = "enu8r4CYoN";
                        amounts.DataSource = new ObservableCollection<PointF>();
                        chart2D.Series.Add(amounts);

                        if (this.DataGrid[0, c] != null)
                        {
                            amounts.Name = this.DataGrid[0, c] is double ? ((double)this.DataGrid[0, c]).ToString("N" + columnHeaderDecimals.ToString()) : this.DataGrid[0, c].ToString();
                        }
                    }

                    if (this.SeriesByRow)
                    {
                        double headerValue = Double.NaN;
                        if (this.DataGrid[0, c] is double)
                        {
                            headerValue = (double)this.DataGrid[0, c];
                        }
                        else if (this.DataGrid[0, c] is int)
                        {
                            headerValue = (int)this.DataGrid[0, c];
                        }
                        else if (this.DataGrid[0, c] != null)
                        {
                            if (!Double.TryParse(this.DataGrid[0, c].ToString(), out headerValue))
                            {
                                // A text column header that does not parse is retried without a
                                // trailing parenthesised part, so 12.5 (abc) parses as 12.5. If
                                // that also fails, the column number becomes the X value.
                                string trimmed = Regex.Replace(this.DataGrid[0, c].ToString(), @"\(.+?\)$", string.Empty);
                                if (string.IsNullOrWhiteSpace(trimmed) || !Double.TryParse(trimmed, out headerValue)) { headerValue = double.NaN; }
                            }
                        }

                        var addSummary = chart2D.Series[r - 1].DataSource as ObservableCollection<PointF>;
                        double pointX = !Double.IsNaN(headerValue) ? headerValue : c;
                        double pointY = (double)this.DataGrid[r, c];
                        addSummary.Add(new PointF((float)pointX, (float)pointY));
                    }
                    else
                    {
                        double headerValue = Double.NaN;
                        if (this.DataGrid[r, 0] is double)
                        {
                            headerValue = (double)this.DataGrid[r, 0];
                        }
                        else if (this.DataGrid[r, 0] is int)
                        {
                            headerValue = (int)this.DataGrid[r, 0];
                        }
                        else if (this.DataGrid[r, 0] != null)
                        {
                            if (!Double.TryParse(this.DataGrid[r, 0].ToString(), out headerValue))
                            {
                                // A text row header is retried without a trailing g followed by
                                // digits and dots, so 40g1.5 parses as 40; otherwise the row
                                // number is used.
                                string trimmed = Regex.Replace(this.DataGrid[r, 0].ToString(), @"g[\d.]+$", string.Empty);
                                if (string.IsNullOrWhiteSpace(trimmed) || !Double.TryParse(trimmed, out headerValue)) { headerValue = double.NaN; }
                            }
                        }

                        var points = chart2D.Series[c - 1].DataSource as ObservableCollection<PointF>;
                        double pointX = !Double.IsNaN(headerValue) ? headerValue : r;
                        double pointY = (double)this.DataGrid[r, c];
                        points.Add(new PointF((float)pointX, (float)pointY));
                    }
                }
            }
            for (int i = 0; i < chart2D.Series.Count; i++)
            {
                // Markers cycle through the first 14 SymbolMarker values, so the 15th series
                // reuses the first marker.
                chart2D.Series[i].SymbolMarker = (C1.Chart.SymbolMarker)(i % 14);
                chart2D.Series[i].SymbolSize = 6;
            }
        }
        if (this.Show3DChart)
        {
            // Axis titles are overwritten only when known; the number formats follow the header
            // and value decimal counts.
            if (this.GetPrimaryTitle() != null) { Chart3D.ChartArea.AxisX.Title = this.GetPrimaryTitle(); }
            Chart3D.ChartArea.AxisX.AnnoFormat = C1.Win.C1Chart3D.FormatEnum.FloatingPoint;
            Chart3D.ChartArea.AxisX.AnnoFormatString = "N" + rowHeaderDecimals.ToString();
            if (this.GetSecondaryTitle() != null) { Chart3D.ChartArea.AxisY.Title = this.GetSecondaryTitle(); }
            Chart3D.ChartArea.AxisY.AnnoFormat = C1.Win.C1Chart3D.FormatEnum.FloatingPoint;
            Chart3D.ChartArea.AxisY.AnnoFormatString = "N" + columnHeaderDecimals.ToString();
            Chart3D.ChartArea.AxisZ.Title = this.GetDiagnosticInfo().fvxz().__na8813e8f2fb8f1323c8ebfb3();
            Chart3D.ChartArea.AxisZ.AnnoFormat = C1.Win.C1Chart3D.FormatEnum.FloatingPoint;
            Chart3D.ChartArea.AxisZ.AnnoFormatString = "N" + this.GetDiagnosticInfo().fvxy.ToString();

            // X values come from the row headers. A header that is neither double nor int
            // continues from the previous value plus one, starting at 0.
            double[] xdata = new double[data.RowIndex.items.Length];
            for (int i = 1; i < this.DataGrid.Rows.Count; i++)
            {
                if (this.DataGrid[i, 0] is double)
                {
                    double value = (double)this.DataGrid[i, 0];
                    // The 3D irregular grid needs strictly distinct axis values, so duplicate
                    // headers are pushed up by at least 1e-10 until unique. Non-numeric headers
                    // continue from the previous value plus one.
                    while (i > 1 && xdata.Contains(value))
                    {
                        // The step is the larger of 1e-10 and a relative 1e-15: a duplicate 10
                        // becomes 10.0000000001, while a duplicate 1e6 moves by 1e-9.
                        value += Math.Max(0.0000000001, Math.Abs(value) * 1e-15);
                    }
                    xdata[i - 1] = value;
                }
                else if (this.DataGrid[i, 0] is int)
                {
                    double value = (int)this.DataGrid[i, 0];
                    while (i > 1 && xdata.Contains(value))
                    {
                        value += Math.Max(0.0000000001, Math.Abs(value) * 1e-15);
                    }
                    xdata[i - 1] = value;
                }
                else
                {
                    xdata[i - 1] = i == 1 ? 0 : xdata[i - 2] + 1;
                }
            }

            // Column headers give the other axis, with the same duplicate handling and fallback as
            // the row headers.
            double[] zdata = new double[data.ColumnIndex.items.Length];
            for (int i = 1; i < this.DataGrid.Cols.Count; i++)
            {
                if (this.DataGrid[0, i] is double)
                {
                    double value = (double)this.DataGrid[0, i];
                    while (i > 1 && zdata.Contains(value))
                    {
                        value += Math.Max(0.0000000001, Math.Abs(value) * 1e-15);
                    }
                    zdata[i - 1] = value;
                }
                else if (this.DataGrid[0, i] is int)
                {
                    double value = (int)this.DataGrid[0, i];
                    while (i > 1 && zdata.Contains(value))
                    {
                        value += Math.Max(0.0000000001, Math.Abs(value) * 1e-15);
                    }
                    zdata[i - 1] = value;
                }
                else
                {
                    zdata[i - 1] = i == 1 ? 0 : zdata[i - 2] + 1;
                }
            }

            // Surface heights are the grid values, indexed [row, column] like SetIrGrid later in
            // SetCellValue.
            double[,] ydata = new double[data.RowIndex.items.Length, data.ColumnIndex.items.Length];
            for (int i = 1; i < this.DataGrid.Rows.Count; i++)
            {
                for (int j = 1; j < this.DataGrid.Cols.Count; j++)
                {
                    ydata[i - 1, j - 1] = (double)this.DataGrid[i, j];
                }
            }

            Chart3D.ChartGroups[0].ChartData.Set = new C1.Win.C1Chart3D.Chart3DDataSetIrGrid(xdata, zdata, ydata);
        }
    }

    /// <summary>
    /// Lets the grid autosize, then sets every data column to the widest data column's width so all
    /// data columns are equal; the header column keeps its own width.
    /// </summary>
    public void AutoSizeColumns()
    {
        DataGrid.AutoSizeCols(0);

        int max = 0;
        for (int c = 1; c <= this.DataGrid.Cols.Count - 1; c++) { if (this.DataGrid.Cols[c].Width > max) { max = this.DataGrid.Cols[c].Width; } }

        for (int c = 1; c <= this.DataGrid.Cols.Count - 1; c++) { this.DataGrid.Cols[c].Width = max; }
    }

    /// <summary>
    /// Central write path, where y and x are zero-based data indices (grid index minus 1). With
    /// createUndo, the edit is recorded and the filters may rewrite it; the final value then goes
    /// to the grid and to the 2D and 3D charts when they are shown. Does nothing when the grid is
    /// not editable.
    /// </summary>
    public void SetCellValue(int y, int x, double value, bool createUndo, double initialValue)
    {
        if (!this.DataGrid.AllowEditing)
        {
            return;
        }

        {
            int sourceRow = y, sourceCol = x;
            // In the paired layout, the filters receive model coordinates. x 0 or 2 is a bin
            // column (sourceCol -1), x 1 or 3 is a value column (sourceCol 0), and the row is 2y
            // or 2y + 1, so y 2, x 3 gives row 5, column 0. Any other x throws.
            if (this.PairedLayout)
            {
                if (x == 0 || x == 2)
                {
                    if (x == 0) { sourceRow = y * 2; }
                    else { sourceRow = (y * 2) + 1; }

                    sourceCol = -1;
                }
                else if (x == 1 || x == 3)
                {
                    if (x == 1) { sourceRow = y * 2; }
                    else { sourceRow = (y * 2) + 1; }

                    sourceCol = 0;
                }
                else
                {
                    throw new System.ArgumentOutOfRangeException();
                }
            }

            if (createUndo)
            {
                // editFilter may replace both the new value and the value undo will restore.
                if (this.editFilter != null)
                {
                    var filtered = this.editFilter(sourceRow, sourceCol, value, initialValue);
                    value = filtered.Item1;
                    initialValue = filtered.Item2;
                }

                List<CellEdit> record;
                if (this.EditHistory.Count > 0 && DateTime.UtcNow - this.EditHistory[this.EditHistory.Count - 1].Item1 <= ChartGridControl.UndoMergeWindow)
                {
                    // The group's list is reused and only the timestamp replaced, since a Tuple's
                    // items cannot be reassigned.
                    record = this.EditHistory[this.EditHistory.Count - 1].Item2;
                    this.EditHistory[this.EditHistory.Count - 1] = new Tuple<DateTime, List<CellEdit>>(DateTime.UtcNow, record);
                }
                else
                {
                    record = new List<CellEdit>();
                    this.EditHistory.Add(new Tuple<DateTime, List<CellEdit>>(DateTime.UtcNow, record));
                }
                // NaN means no initial value was supplied, so the current grid value, read before
                // the write below, becomes the undo value.
                double previousValue = !Double.IsNaN(initialValue) ? initialValue : (double)this.DataGrid[y + 1, x + 1];
                // A cell is recorded only on its first change within a group, so undoing the group
                // returns it to its value before the whole group, not before its last step.
                for (int v = 0; v <= record.Count; v++)
                {
                    if (v == record.Count)
                    {
                        record.Add(new CellEdit(new Point(x, y), new Quantity(previousValue, this.GetDiagnosticInfo().fvxz())));
                        break;
                    }

                    var existing = record[v];
                    if (existing.Position.X == x && existing.Position.Y == y) { break; }
                }

                // Only undo-recording edits notify the host, so undo replays do not.
                if (this.valueChangedHandler != null)
                {
                    this.valueChangedHandler();
                }
            }

            // The filter runs after the undo record, so the recorded old value is not affected by
            // it.
            if (this.valueFilter != null)
            {
                value = this.valueFilter(sourceRow, sourceCol, value);
            }
        }

        // Marks the write as internal so DataGrid_CellChanged ignores it.
        this.isUpdating = true;

        this.DataGrid.SetData(y + 1, x + 1, value);

        if (this.Show2DChart)
        {
            // Points are replaced in place with their X kept: series y, point x when series are
            // rows, otherwise series x, point y. The series must have been built by LoadDataSet.
            if (this.SeriesByRow)
            {
                var chartPoints = (chart2D.Series[y].DataSource as ObservableCollection<PointF>);
                chartPoints[x] = new PointF(chartPoints[x].X, (float)value);
            }
            else
            {
                var chartPoints = (chart2D.Series[x].DataSource as ObservableCollection<PointF>);
                chartPoints[y] = new PointF(chartPoints[y].X, (float)value);
            }
        }
        // The 3D surface is indexed [row, column], matching how LoadDataSet filled it.
        if (this.Show3DChart)
        {
            Chart3D.ChartGroups[0].ChartData.SetIrGrid[y, x] = value;
        }
        this.isUpdating = false;
    }

    /// <summary>
    /// Replays the newest group's stored values through SetCellValue without creating undo, drops
    /// the group and recolours; an empty history does nothing.
    /// </summary>
    public void UndoLastEdit()
    {
        if (this.EditHistory.Count == 0)
        {
            return;
        }

        foreach (var entry in this.EditHistory[this.EditHistory.Count - 1].Item2)
        {
            this.SetCellValue(entry.Position.Y, entry.Position.X,
                entry.Value.GetValue(this.GetDiagnosticInfo().fvxz()), false, Double.NaN);
        }

        this.EditHistory.RemoveAt(this.EditHistory.Count - 1);
        RecalculateValueRange();
    }

    /// <summary>
    /// Empties the undo stack, which also clears GetEditedCells and leaves Undo disabled at the
    /// next menu opening.
    /// </summary>
    public void ClearHistory()
    {
        this.EditHistory.Clear();
    }

    /// <summary>
    /// Rebuilds DiagnosticInfo with the same fvxz() and the new count, then reformats the data
    /// columns; an unchanged count returns at once. Colours are not recomputed here.
    /// </summary>
    public void SetDecimalPlaces(byte amount)
    {
        if (this.GetDiagnosticInfo().fvxy == amount)
        {
            return;
        }

        {
            var current = this.GetDiagnosticInfo();
            this.SetDiagnosticInfo(new DiagnosticInfo(current.fvxz(), amount));
        }
        for (int c = 1; c < this.DataGrid.Cols.Count; c++)
        {
            if (this.TextColumns.Contains(c))
            {
                this.DataGrid.Cols[c].Format = "N4";
            }
            else
            {
                this.DataGrid.Cols[c].Format = "N" + this.GetDiagnosticInfo().fvxy;
            }
        }
    }

    /// <summary>
    /// Sets the splitter border, panel visibility, orientation and chart visibility from the flags
    /// as written. Panel2 shows when collapse3d or collapseGraph is true, Panel1 shows when
    /// collapsePanel1 is true, and collapse3d stacks the panels horizontally. When Panel2 shows,
    /// the parent grows to at least 300 logical units in the split direction and the splitter is
    /// placed just past the grid.
    /// </summary>
    public void ApplyLayout(bool collapse, bool collapse3d, bool collapseGraph, bool collapsePanel1, bool chart, bool chart2d)
    {
        {
            this.Splitter.BorderStyle = (collapse || this.Splitter.IsSplitterFixed) ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            this.Splitter.Panel2Collapsed = !collapse3d && !collapseGraph;
            this.Splitter.Panel1Collapsed = !collapsePanel1;

            if (collapse3d)
            {
                if (this.Parent.Height < this.LogicalToDeviceUnits(300))
                {
                    this.Parent.Height = this.LogicalToDeviceUnits(300);
                }
            }
            if (collapseGraph)
            {
                if (this.Parent.Width < this.LogicalToDeviceUnits(300))
                {
                    this.Parent.Width = this.LogicalToDeviceUnits(300);
                }
            }

            this.Splitter.Orientation = collapse3d ? System.Windows.Forms.Orientation.Horizontal : System.Windows.Forms.Orientation.Vertical;

            this.Chart3D.Visible = chart;
            this.chart2D.Visible = chart2d;
        }

        // The splitter distance is the grid's content size plus 2, plus 30 logical units, plus 2
        // more when the border is drawn: columns totalling 400 pixels at 100% scale with a border
        // give 434.
        if (collapse3d || collapseGraph)
        {
            int contvert = this.DataGrid.Cols.Cast<Column>().Sum(c => c.Width);
            int conthori = this.DataGrid.Rows.Cast<Row>().Sum(r => r.Height);

            contvert += 2;
            conthori += 2;

            contvert += this.LogicalToDeviceUnits(30);
            conthori += this.LogicalToDeviceUnits(30);

            if (this.Splitter.BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle)
            {
                contvert += 2;
            }
            if (this.Splitter.BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle)
            {
                conthori += 2;
            }

            // Tag keeps the distance as the minimum Splitter_Resize enforces; when both flags are
            // set, the column-based value written last wins.
            if (collapse3d)
            {
                this.Splitter.SplitterDistance = conthori;
                this.Splitter.Tag = conthori;
            }
            if (collapseGraph)
            {
                this.Splitter.SplitterDistance = contvert;
                this.Splitter.Tag = contvert;
            }
        }
    }

    /// <summary>
    /// Serialised by the designer so the saved splitter distance is restored.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public int SplitterPosition
    {
        get { return this.Splitter.SplitterDistance; }
        set { this.Splitter.SplitterDistance = value; }
    }

    /// <summary>
    /// Keeps the splitter from moving below the minimum that ApplyLayout stored in Tag, but only
    /// while both panels are visible and Tag parses as an integer.
    /// </summary>
    private void Splitter_Resize(object sender, EventArgs e)
    {
        if (Splitter.Panel1Collapsed || Splitter.Panel2Collapsed)
        {
            return;
        }

        if (Splitter.Tag != null)
        {
            int minimum;
            if (int.TryParse(Splitter.Tag.ToString(), out minimum))
            {
                if (Splitter.SplitterDistance < minimum)
                {
                    Splitter.SplitterDistance = minimum;
                }
            }
        }
    }

    /// <summary>
    /// Draws the title reading upward. DirectionVertical runs the text downward, and the matrix
    /// flips a box twice the control's height by 180 degrees, so text placed in its lower half
    /// lands centred in the visible half. A 414-pixel box with 100-pixel text spans 157 to 257.
    /// </summary>
    private void PrimaryTitleBox_Paint(object sender, PaintEventArgs e)
    {
        System.Drawing.Font textFont = new System.Drawing.Font("Microsoft Sans Serif", 12);
        if (this.primaryTitleBox.Cursor == Cursors.Hand)
        {
            textFont = new System.Drawing.Font("Microsoft Sans Serif", 12, FontStyle.Underline);
        }

        SizeF textSize = e.Graphics.MeasureString(GetPrimaryTitle(), textFont);
        System.Drawing.Size textBounds = textSize.ToSize();

        using (var format = new StringFormat())
        {
            format.FormatFlags = StringFormatFlags.DirectionVertical;
            RectangleF drawRect = new RectangleF(0, 0, this.primaryTitleBox.Width, this.primaryTitleBox.Height * 2);
            PointF finalPoint = new PointF(drawRect.Right, drawRect.Bottom);
            PointF topLeftPoint = new PointF(drawRect.Left, drawRect.Bottom);
            PointF topRightPoint = new PointF(drawRect.Right, drawRect.Top);
            using (var m = new System.Drawing.Drawing2D.Matrix(drawRect, new[] { finalPoint, topLeftPoint, topRightPoint }))
            {
                e.Graphics.Transform = m;
                drawRect.Y = this.primaryTitleBox.Height + ((this.primaryTitleBox.Height - textBounds.Width) / 2);

                e.Graphics.DrawString(GetPrimaryTitle(), textFont, System.Drawing.SystemBrushes.ControlText, drawRect, format);

                // The transform is reset so later drawing on this Graphics is not flipped.
                e.Graphics.ResetTransform();
            }
        }
    }

    /// <summary>
    /// Both paint handlers centre text using the box size, so any resize repaints.
    /// </summary>
    private void PrimaryTitleBox_Resize(object sender, EventArgs e)
    {
        this.primaryTitleBox.Invalidate();
    }

    /// <summary>
    /// Acts only while the box shows the Hand cursor from SetPanelCursors.
    /// </summary>
    private void PrimaryTitleBox_Click(object sender, EventArgs e)
    {
        if (this.primaryTitleBox.Cursor != Cursors.Hand)
        {
            return;
        }

        if (this.refreshHandler != null)
        {
            this.refreshHandler();
        }
    }

    private void SecondaryTitleBox_Paint(object sender, PaintEventArgs e)
    {
        System.Drawing.Font textFont = new System.Drawing.Font("Microsoft Sans Serif", 12);
        if (this.secondaryTitleBox.Cursor == Cursors.Hand)
        {
            textFont = new System.Drawing.Font("Microsoft Sans Serif", 12, FontStyle.Underline);
        }

        SizeF textSize = e.Graphics.MeasureString(GetSecondaryTitle(), textFont);
        System.Drawing.Size textBounds = textSize.ToSize();

        // The text is centred horizontally from its measured width and drawn 1 pixel from the top.
        e.Graphics.DrawString(GetSecondaryTitle(), textFont, System.Drawing.SystemBrushes.ControlText, (this.secondaryTitleBox.Width - textBounds.Width) / 2.0f, 1.0f);
    }

    private void SecondaryTitleBox_Resize(object sender, EventArgs e)
    {
        this.secondaryTitleBox.Invalidate();
    }

    private void SecondaryTitleBox_Click(object sender, EventArgs e)
    {
        if (this.secondaryTitleBox.Cursor != Cursors.Hand)
        {
            return;
        }

        if (this.detailsHandler != null)
        {
            this.detailsHandler();
        }
    }
    #endregion ChartGridControl
    #endregion Methods.Chart

    #region Methods.Grid
    /// <summary>
    /// + and = step every selected cell up and - steps it down, by 1 or by 10 to the power -fvxy
    /// when fvxy is positive (0.01 for two decimals), unless stepHandler maps the step. The control
    /// characters 3, 22, 26 and 1 are what Ctrl+C, Ctrl+V, Ctrl+Z and Ctrl+A produce.
    /// </summary>
    private void DataGrid_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '-' || e.KeyChar == '+' || e.KeyChar == '=')
        {
            if (!DataGrid.AllowEditing)
            {
                return;
            }

            double delta = 1d;

            if (GetDiagnosticInfo().fvxy > 0)
            {
                delta = 1d / Math.Pow(10, GetDiagnosticInfo().fvxy);
            }

            if (stepHandler != null)
            {
                delta = stepHandler(delta);
            }

            if (e.KeyChar == '-')
            {
                delta = -delta;
            }

            // Every selected cell goes through SetCellValue with undo, so presses less than a
            // second apart merge into one undo group; recolouring waits for the next selection
            // change.
            for (int r = DataGrid.Selection.r1; r <= DataGrid.Selection.r2; r++)
            {
                for (int c = DataGrid.Selection.c1; c <= DataGrid.Selection.c2; c++)
                {
                    double value = (double)DataGrid.GetData(r, c);
                    SetCellValue(r - 1, c - 1, value + delta, true, double.NaN);
                }
            }

            e.Handled = true;
            recalculatePending = true;
        }
        if (char.IsControl(e.KeyChar) && e.KeyChar == '\u0003' && copyHandler != null)
        {
            copyHandler();
            e.Handled = true;
        }
        if (char.IsControl(e.KeyChar) && e.KeyChar == '\u0016')
        {
            if (commandHandler != null && commandHandler(FlexCell.PASTE))
            {
                e.Handled = true;
            }
        }
        if (char.IsControl(e.KeyChar) && e.KeyChar == '\u001A')
        {
            if (undoHandler != null && undoHandler())
            {
                e.Handled = true;
            }
        }
        if (char.IsControl(e.KeyChar) && e.KeyChar == '\u0001')
        {
            // Ctrl+A selects the data cells only, leaving the header row and column out.
            DataGrid.Select(1, 1, DataGrid.Rows.Count - 1, DataGrid.Cols.Count - 1);

            e.Handled = true;
        }
    }

    /// <summary>
    /// Stores the cell as X = row, Y = column, together with its value before the edit, for
    /// DataGrid_CellChanged.
    /// </summary>
    private void DataGrid_StartEdit(object sender, RowColEventArgs e)
    {
        this.editCell = new Point(e.Row, e.Col);
        this.editInitialValue = (double)this.DataGrid[e.Row, e.Col];
    }

    private void DataGrid_CellChanged(object sender, RowColEventArgs e)
    {
        if (isUpdating)
        {
            return;
        }

        double value = (double)this.DataGrid.GetData(e.Row, e.Col);
        // If the value looks the same in the column format, as when 1.234 is retyped as 1.2349
        // under N2, the exact old value is restored and nothing is recorded.
        if (this.editInitialValue.ToString(this.DataGrid.Cols[e.Col].Format) == value.ToString(this.DataGrid.Cols[e.Col].Format))
        {
            this.DataGrid.SetData(e.Row, e.Col, this.editInitialValue);
            return;
        }

        // The typed value goes to every selected cell. The edited cell already holds the new
        // value, so it passes editInitialValue as its undo value; the others pass NaN and record
        // their current value.
        for (int r = this.DataGrid.Selection.r1; r <= this.DataGrid.Selection.r2; r++)
        {
            for (int c = this.DataGrid.Selection.c1; c <= this.DataGrid.Selection.c2; c++)
            {
                if (this.editCell.X == r && this.editCell.Y == c)
                {
                    this.SetCellValue(r - 1, c - 1, value, true, this.editInitialValue);
                }
                else
                {
                    this.SetCellValue(r - 1, c - 1, value, true, double.NaN);
                }
            }
        }

        this.RecalculateValueRange();
    }

    /// <summary>
    /// Stores canRevert and fills the three drop-downs (value, secondary and primary items) from
    /// EnumCatalog.cjmm(...).gaye() when it lists at least two entries; each entry's Tag carries
    /// its ActionItem, and a click passes it to the matching callback. A menu is enabled only when
    /// its item is not ValueToken.bgut, has a named resource and has a callback; the two title
    /// items must also be non-null.
    /// </summary>
    public void BuildContextMenu(Func<bool> canRevert,
        Action<ActionItem> valueItemPicked,
        Action<ActionItem> primaryItemPicked,
        Action<ActionItem> secondaryItemPicked)
    {
        this.canRevert = canRevert;

        graphMenuItem.Enabled = this.GetDiagnosticInfo().fvxz() != ValueToken.bgut && this.GetDiagnosticInfo().fvxz().GetNamedResource() != null && valueItemPicked != null;
        if (graphMenuItem.Enabled)
        {
            var binding = EnumCatalog.cjmm(this.GetDiagnosticInfo().fvxz());

            if (binding != null)
            {
                if (binding.gaye().Count >= 2)
                {
                    foreach (var entry in binding.gaye())
                    {
                        var item = graphMenuItem.DropDownItems.Add($"{entry.GetNamedResource()} - {entry.__na8813e8f2fb8f1323c8ebfb3()}");
                        item.Tag = entry;
                        // item is declared inside the loop, so each lambda captures its own menu
                        // entry.
                        item.Click += (sender, e) => valueItemPicked(item.Tag as ActionItem);

                        if (entry == this.GetDiagnosticInfo().fvxz())
                        {
                            (item as ToolStripMenuItem).Checked = true;
                        }
                    }
                }
            }
        }

        selectRowMenuItem.Enabled = this.GetSecondaryItem() != null && this.GetSecondaryItem() != ValueToken.bgut && this.GetSecondaryItem().GetNamedResource() != null && secondaryItemPicked != null;
        if (selectRowMenuItem.Enabled)
        {
            var binding = EnumCatalog.cjmm(this.GetSecondaryItem());

            if (binding != null && binding.gaye().Count >= 2)
            {
                foreach (var entry in binding.gaye())
                {
                    var item = selectRowMenuItem.DropDownItems.Add($"{entry.GetNamedResource()} - {entry.__na8813e8f2fb8f1323c8ebfb3()}");
                    item.Tag = entry;
                    item.Click += (sender, e) => secondaryItemPicked(item.Tag as ActionItem);

                    if (entry == this.GetSecondaryItem())
                    {
                        (item as ToolStripMenuItem).Checked = true;
                    }
                }
            }
        }

        // Select Column and Set Base Line follow the clickable state of the title boxes.
        selectColumnMenuItem.Enabled = this.secondaryTitleBox.Cursor == Cursors.Hand;

        setBaseLineMenuItem.Enabled = this.primaryTitleBox.Cursor == Cursors.Hand;

        assessmentMenuItem.Enabled = this.GetPrimaryItem() != null && this.GetPrimaryItem() != ValueToken.bgut && this.GetPrimaryItem().GetNamedResource() != null && primaryItemPicked != null;
        if (assessmentMenuItem.Enabled)
        {
            var binding = EnumCatalog.cjmm(this.GetPrimaryItem());

            if (binding != null && binding.gaye().Count >= 2)
            {
                foreach (var entry in binding.gaye())
                {
                    var item = assessmentMenuItem.DropDownItems.Add($"{entry.GetNamedResource()} - {entry.__na8813e8f2fb8f1323c8ebfb3()}");
                    item.Tag = entry;
                    item.Click += (sender, e) => primaryItemPicked(item.Tag as ActionItem);

                    if (entry == this.GetPrimaryItem())
                    {
                        (item as ToolStripMenuItem).Checked = true;
                    }
                }
            }
        }

        axisLabelsMenuItem.Enabled = ToggleEnabled;
        axisLabelsMenuItem.Checked = ToggleChecked;
    }

    /// <summary>
    /// Recomputes the enabled and checked states at every opening, as the history, mode and current
    /// items may have changed since BuildContextMenu.
    /// </summary>
    private void ContextMenu_Opening(object sender, CancelEventArgs e)
    {
        // Paste merge needs an editable grid, a true LicenseChecker.ajeb() and a mode other than
        // Other or CustomGraph; paste special follows it.
        this.pasteMergeMenuItem.Enabled = this.DataGrid.AllowEditing && LicenseChecker.ajeb() &&
            this.Mode != ViewMode.Other && this.Mode != ViewMode.CustomGraph;
        this.pasteSpecialMenuItem.Enabled = pasteMergeMenuItem.Enabled;

        undoMenuItem.Enabled = EditHistory.Count > 0;

        // Revert is available whenever Undo is, or when the host's canRevert returns true.
        revertMenuItem.Enabled = undoMenuItem.Enabled || (this.canRevert != null && this.canRevert());

        foreach (ToolStripMenuItem item in graphMenuItem.DropDownItems)
        {
            item.Checked = item.Tag as ActionItem == this.GetDiagnosticInfo().fvxz();
        }

        foreach (ToolStripMenuItem item in selectRowMenuItem.DropDownItems)
        {
            item.Checked = item.Tag as ActionItem == this.GetSecondaryItem();
        }

        modifyMenuItem.Enabled = this.Mode != ViewMode.CustomGraph;

        foreach (ToolStripMenuItem item in assessmentMenuItem.DropDownItems)
        {
            item.Checked = item.Tag as ActionItem == this.GetPrimaryItem();
        }

        baseLineMenuItem.Enabled = this.Mode != ViewMode.CustomGraph;
    }

    private void CopyMenuItem_Click(object sender, EventArgs e)
    {
        if (this.copyHandler != null)
        {
            this.copyHandler();
        }
    }

    private void PasteMenuItem_Click(object sender, EventArgs e)
    {
        if (this.clearHandler != null)
        {
            this.clearHandler();
        }
    }

    /// <summary>
    /// Runs the host operation and recolours; the returned flag is ignored, and nothing happens
    /// without a registered handler.
    /// </summary>
    private void RunCommand(FlexCell operation)
    {
        if (this.commandHandler != null)
        {
            this.commandHandler(operation);
            RecalculateValueRange();
        }
    }

    private void PasteMergeMenuItem_Click(object sender, EventArgs e)
    {
        RunCommand(FlexCell.PASTE);
    }

    private void OverwriteMenuItem_Click(object sender, EventArgs e)
    {
        RunCommand(FlexCell.OVERWRITE);
    }

    private void ScrambleMenuItem_Click(object sender, EventArgs e)
    {
        RunCommand(FlexCell.SCRAMBLE);
    }

    private void IncreaseMenuItem_Click(object sender, EventArgs e)
    {
        RunCommand(FlexCell.INCREASE);
    }

    private void DecreaseMenuItem_Click(object sender, EventArgs e)
    {
        RunCommand(FlexCell.DECREASE);
    }

    private void InterpolateMenuItem_Click(object sender, EventArgs e)
    {
        RunCommand(FlexCell.INTERPOLATE);
    }

    private void UndoMenuItem_Click(object sender, EventArgs e)
    {
        if (this.undoHandler != null)
        {
            this.undoHandler();
        }
    }

    private void RevertMenuItem_Click(object sender, EventArgs e)
    {
        if (this.redoHandler != null)
        {
            this.redoHandler();
        }
    }

    /// <summary>
    /// Copies the column header texts, as displayed, tab-separated on one line. Empty text is
    /// skipped because Clipboard.SetText rejects an empty string.
    /// </summary>
    private void SelectAllMenuItem_Click(object sender, EventArgs e)
    {
        string text = string.Empty;

        for (int c = 1; c < this.DataGrid.Cols.Count; c++)
        {
            text += this.DataGrid.GetDataDisplay(0, c);

            if (c != this.DataGrid.Cols.Count - 1)
            {
                text += "\t";
            }
        }

        if (text == string.Empty)
        {
            return;
        }

        Clipboard.SetText(text);
    }

    private void SelectColumnMenuItem_Click(object sender, EventArgs e)
    {
        if (this.detailsHandler != null)
        {
            this.detailsHandler();
        }
    }

    /// <summary>
    /// Copies the row header texts, as displayed, one per line separated by CRLF.
    /// </summary>
    private void ColumnAverageMenuItem_Click(object sender, EventArgs e)
    {
        string text = string.Empty;

        for (int r = 1; r < this.DataGrid.Rows.Count; r++)
        {
            text += this.DataGrid.GetDataDisplay(r, 0);

            if (r != this.DataGrid.Rows.Count - 1)
            {
                text += "\r\n";
            }
        }

        if (text == string.Empty)
        {
            return;
        }

        Clipboard.SetText(text);
    }

    private void SetBaseLineMenuItem_Click(object sender, EventArgs e)
    {
        if (this.refreshHandler != null)
        {
            this.refreshHandler();
        }
    }

    private void AxisLabelsMenuItem_Click(object sender, EventArgs e)
    {
        if (this.smoothingChangedHandler != null)
        {
            this.smoothingChangedHandler();
        }
    }
    #endregion Methods.Grid

    #region Methods.Grid.Mouse
    /// <summary>
    /// A left press on an editable grid starts a drag of the data cell under the pointer; a miss or
    /// any other button cancels the drag.
    /// </summary>
    private void Chart3D_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            if (!this.DataGrid.AllowEditing)
            {
                return;
            }

            int x = this.dragCell3D.X, y = this.dragCell3D.Y;
            // CoordToDataIndex fills the row into the first ref argument, hence the y, x order; a
            // false result means no cell was hit.
            if (!this.Chart3D.ChartGroups[0].ChartData.CoordToDataIndex(e.X, e.Y, ref y, ref x))
            {
                this.dragCell3D = new Point(-1, -1);
                this.dragging3D = false;
                return;
            }
            this.dragCell3D = new Point(x, y);

            // Projecting the Z minimum and maximum at the X and Y minimum gives their screen
            // heights, and their ratio is data units per pixel. Z from 0 to 100 drawn from y 300
            // up to y 100 gives -(100 / -200) = 0.5.
            int index = 0;
            int oldCoord = 0;
            this.Chart3D.ChartGroups[0].ChartData.DataCoordToCoord(this.Chart3D.ChartArea.AxisX.Min, this.Chart3D.ChartArea.AxisY.Min, this.Chart3D.ChartArea.AxisZ.Min, ref index, ref oldCoord);

            index = 0;
            int newCoord = 0;
            this.Chart3D.ChartGroups[0].ChartData.DataCoordToCoord(this.Chart3D.ChartArea.AxisX.Min, this.Chart3D.ChartArea.AxisY.Min, this.Chart3D.ChartArea.AxisZ.Max, ref index, ref newCoord);
            this.dragScale = -((this.Chart3D.ChartArea.AxisZ.Max - this.Chart3D.ChartArea.AxisZ.Min) / (double)(newCoord - oldCoord));


            // The grid's current cell follows the drag target.
            this.DataGrid.Row = this.dragCell3D.Y + 1;
            this.DataGrid.Col = this.dragCell3D.X + 1;

            this.dragStartValue = (double)this.DataGrid.GetData(this.dragCell3D.Y + 1, this.dragCell3D.X + 1);
            this.dragValue = this.dragStartValue;

            this.dragging3D = true;
        }
        else
        {
            this.dragCell3D = new Point(-1, -1);
            this.dragging3D = false;
        }
    }

    private void Chart3D_MouseMove(object sender, MouseEventArgs e)
    {
        // The flag is cleared on every move and set again only when the hit point changes.
        this.hover3D = false;
        if (e.Button == MouseButtons.Left)
        {
            if (this.dragging3D && dragCell3D.X > -1 && dragCell3D.Y > -1)
            {
                // Moving up lowers e.Y, so with dragScale 0.5 a 10-pixel rise adds 5. Only the 3D
                // surface changes until MouseUp commits.
                this.dragValue -= (e.Y - this.lastMousePosition.Y) * this.dragScale;

                this.Chart3D.ChartGroups[0].ChartData.SetIrGrid[dragCell3D.Y, dragCell3D.X] = this.dragValue;
            }
        }
        else if (e.Button == MouseButtons.Right)
        {
            // A right drag rotates. Moves of more than 2 pixels are halved by integer division, so
            // 9 pixels turn by 4 and 2 pixels turn by 2.
            if (Math.Abs(e.X - lastMousePosition.X) > 2)
            {
                this.Chart3D.ChartArea.View.RotationZ -= ((e.X - this.lastMousePosition.X) / 2);
            }
            else
            {
                this.Chart3D.ChartArea.View.RotationZ -= (e.X - this.lastMousePosition.X);
            }

            if (Math.Abs(e.Y - lastMousePosition.Y) > 2)
            {
                this.Chart3D.ChartArea.View.RotationX -= ((e.Y - this.lastMousePosition.Y) / 2);
            }
            else
            {
                this.Chart3D.ChartArea.View.RotationX -= (e.Y - this.lastMousePosition.Y);
            }
        }
        else if (e.Button == (MouseButtons.Left | MouseButtons.Right))
        {
            // Both buttons together zoom by 1/200 per pixel of vertical movement and recentre:
            // scale 2 gives shifts of 0.25 horizontal and -0.25 vertical.
            this.Chart3D.ChartArea.View.ViewportScale -= (e.Y - this.lastMousePosition.Y) / 200.0f;
            this.Chart3D.ChartArea.View.ViewportHorizontalShift = 0.5f * (1 - 1 / this.Chart3D.ChartArea.View.ViewportScale);
            this.Chart3D.ChartArea.View.ViewportVerticalShift = -this.Chart3D.ChartArea.View.ViewportHorizontalShift;
        }
        else if (e.Button == MouseButtons.None)
        {
            // With no button, the pointer's data coordinates are tracked and the chart is
            // repainted only when they change.
            float dataX = 0.0f, dataY = 0.0f, dataZ = 0.0f;
            if (this.Chart3D.ChartGroups[0].ChartData.CoordToDataCoord(e.X, e.Y, ref dataX, ref dataY, ref dataZ))
            {
                if (dataX != this.hoverPoint3D.X || dataY != this.hoverPoint3D.Y || dataZ != this.hoverZ3D)
                {
                    this.hoverPoint3D.X = dataX;
                    this.hoverPoint3D.Y = dataY;
                    this.hoverZ3D = dataZ;

                    this.hover3D = true;
                    this.Chart3D.Invalidate();
                }
            }
        }

        // Updated after every branch so the next move measures from here.
        this.lastMousePosition = new Point(e.X, e.Y);
    }

    /// <summary>
    /// Commits the dragged value through SetCellValue, so it gets undo, the filters and the 2D
    /// chart, then recolours and repaints the grid.
    /// </summary>
    private void Chart3D_MouseUp(object sender, MouseEventArgs e)
    {
        if (this.dragging3D)
        {
            this.dragging3D = false;

            this.SetCellValue(dragCell3D.Y, dragCell3D.X, dragValue, true, Double.NaN);

            this.dragCell3D = new Point(-1, -1);

            this.RecalculateValueRange();
            this.DataGrid.Update();
        }
    }

    /// <summary>
    /// Clears the hover so the repaint drops the marker.
    /// </summary>
    private void Chart3D_MouseLeave(object sender, System.EventArgs e)
    {
        this.hover3D = false;
        this.Chart3D.Invalidate();
    }

    /// <summary>
    /// While the grid selection is a single cell, draws a 10-pixel red circle at the hover point
    /// and moves the grid's current cell to the cell under the pointer.
    /// </summary>
    private void Chart3D_Paint(object sender, PaintEventArgs e)
    {
        if (!this.DataGrid.Selection.IsSingleCell)
        {
            return;
        }

        if (this.hover3D)
        {
            int markerX = 0, markerY = 0;
            this.Chart3D.ChartGroups[0].ChartData.DataCoordToCoord(this.hoverPoint3D.X, this.hoverPoint3D.Y, this.hoverZ3D, ref markerX, ref markerY);
            e.Graphics.DrawEllipse(ChartGridControl.MarkerPen, markerX - 5, markerY - 5, 10, 10);

            if (this.DataGrid.Visible)
            {
                int rowIndex = 0, colIndex = 0;
                this.Chart3D.ChartGroups[0].ChartData.CoordToDataIndex(this.lastMousePosition.X, this.lastMousePosition.Y, ref rowIndex, ref colIndex);
                this.DataGrid.Row = rowIndex + 1;
                this.DataGrid.Col = colIndex + 1;
            }
        }
    }

    /// <summary>
    /// With no button, finds the point nearest the pointer across all series by squared screen
    /// distance and repaints when it changes. With the left button during a drag, moves that
    /// point's Y to the pointer and keeps its X.
    /// </summary>
    private void Chart2D_MouseMove(object sender, MouseEventArgs e)
    {
        this.hover2D = false;

        if (e.Button == MouseButtons.None)
        {
            float nearestDist = float.MaxValue;
            Point nearestIndex = new Point();
            PointF nearestPoint = new PointF();

            for (int seriesIndex = 0; seriesIndex < this.chart2D.Series.Count; seriesIndex++)
            {
                ObservableCollection<PointF> data = this.chart2D.Series[seriesIndex].DataSource as ObservableCollection<PointF>;
                for (int pointIndex = 0; pointIndex < data.Count; pointIndex++)
                {
                    PointF pt = this.chart2D.DataToPoint(data[pointIndex]);

                    var newDist = (e.Location.X - pt.X) * (e.Location.X - pt.X) + (e.Location.Y - pt.Y) * (e.Location.Y - pt.Y);
                    if (newDist < nearestDist)
                    {
                        nearestDist = newDist;
                        nearestIndex = new Point(seriesIndex, pointIndex);
                        nearestPoint = data[pointIndex];
                    }
                }
            }

            if (this.hoverPoint2D != nearestPoint)
            {
                this.hoverIndex2D = nearestIndex;

                this.hoverPoint2D = nearestPoint;
                this.hover2D = true;

                this.chart2D.Invalidate();
            }
        }
        else if (e.Button == MouseButtons.Left && this.dragging2D)
        {
            if (this.hoverIndex2D.X > -1 && this.hoverIndex2D.Y > -1)
            {
                PointF value = this.chart2D.PointToData(e.Location);

                ObservableCollection<PointF> points = this.chart2D.Series[this.hoverIndex2D.X].DataSource as ObservableCollection<PointF>;
                points[this.hoverIndex2D.Y] = new PointF(points[this.hoverIndex2D.Y].X, value.Y);
            }
        }
    }

    /// <summary>
    /// A drag starts only on an editable grid with a hovered point; other buttons clear the hover
    /// target.
    /// </summary>
    private void Chart2D_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            if (!this.DataGrid.AllowEditing)
            {
                return;
            }

            if (this.hoverIndex2D.X > -1 && this.hoverIndex2D.Y > -1)
            {
                this.dragging2D = true;
            }
            else
            {
                this.dragging2D = false;
            }
        }
        else
        {
            this.hoverIndex2D = new Point(-1, -1);
            this.dragging2D = false;
        }
    }

    /// <summary>
    /// Commits the point's Y through SetCellValue. For series by row, the series index is the row
    /// and the point index the column; otherwise it is the reverse. The hover target is then
    /// cleared, so a new drag needs a fresh hover.
    /// </summary>
    private void Chart2D_MouseUp(object sender, MouseEventArgs e)
    {
        if (this.dragging2D)
        {
            this.dragging2D = false;

            if (this.hoverIndex2D.X > -1)
            {
                if (this.hoverIndex2D.Y > -1)
                {
                    PointF value = this.chart2D.PointToData(e.Location);

                    if (this.SeriesByRow)
                    {
                        this.SetCellValue(this.hoverIndex2D.X, this.hoverIndex2D.Y, value.Y, true, Double.NaN);
                    }
                    else
                    {
                        this.SetCellValue(this.hoverIndex2D.Y, this.hoverIndex2D.X, value.Y, true, Double.NaN);
                    }
                }
            }

            this.hoverIndex2D = new Point(-1, -1);

            this.RecalculateValueRange();
            this.chart2D.Update();
        }
    }

    private void Chart2D_MouseLeave(object sender, System.EventArgs e)
    {
        this.hover2D = false;
        this.chart2D.Invalidate();
    }

    /// <summary>
    /// Mirrors Chart3D_Paint: draws the marker at the hovered point and moves the grid cursor to
    /// its cell, swapping the indices when series are columns.
    /// </summary>
    private void Chart2D_Paint(object sender, PaintEventArgs e)
    {
        if (!this.DataGrid.Selection.IsSingleCell)
        {
            return;
        }

        if (this.hover2D)
        {
            PointF point = this.chart2D.DataToPoint(this.hoverPoint2D);
            e.Graphics.DrawEllipse(ChartGridControl.MarkerPen, point.X - 5, point.Y - 5, 10, 10);

            if (this.DataGrid.Visible)
            {
                if (this.hoverIndex2D.X > -1 && this.hoverIndex2D.Y > -1)
                {
                    if (this.SeriesByRow)
                    {
                        this.DataGrid.Row = this.hoverIndex2D.X + 1;
                        this.DataGrid.Col = this.hoverIndex2D.Y + 1;
                    }
                    else
                    {
                        this.DataGrid.Row = this.hoverIndex2D.Y + 1;
                        this.DataGrid.Col = this.hoverIndex2D.X + 1;
                    }
                }
            }
        }
    }
    #endregion Methods.Grid.Mouse

    #region Methods.Java.Grid.Change
    /// <summary>
    /// Forwards the new selection to the host, except during internal writes, and runs the
    /// recolouring deferred by the +/- keys.
    /// </summary>
    private void DataGrid_SelChange(object sender, EventArgs e)
    {
        if (this.isUpdating)
        {
            return;
        }

        {
            if (this.selectionHandler != null)
            {
                this.selectionHandler((C1FlexGrid)sender, this.DataGrid.Selection.c1, this.DataGrid.Selection.r1, this.DataGrid.Selection.c2, this.DataGrid.Selection.r2);
            }
        }

        if (this.recalculatePending)
        {
            this.recalculatePending = false;

            this.RecalculateValueRange();
        }
    }

    /// <summary>
    /// Builds a new Matrix2 with the model's size from the values now in the grid, copying
    /// errorCode and label for both indexes. Headers become Quantity values of the primary or
    /// secondary item when TY or TX is object (with that item set) or a NumericItem type; otherwise
    /// the raw header goes through Convert.ChangeType. Every cell becomes a Quantity of fvxz().
    /// </summary>
    public Matrix2<TY, TX> CreateDataSet<TY, TX>()
    {
        Matrix2<TY, TX> result = new Matrix2<TY, TX>(AppModel.RowIndex.items.Length, AppModel.ColumnIndex.items.Length);
        result.RowIndex.errorCode = AppModel.RowIndex.errorCode;
        result.RowIndex.label = AppModel.RowIndex.label;

        result.ColumnIndex.errorCode = AppModel.ColumnIndex.errorCode;
        result.ColumnIndex.label = AppModel.ColumnIndex.label;

        for (int r = 1; r <= AppModel.RowIndex.items.Length; r++)
        {
            if (this.GetPrimaryItem() != null && typeof(TY) == typeof(object))
            {
                result.RowIndex.items[r - 1] = (TY)(object)new Quantity(this.GetNumericCell(r, 0), this.GetPrimaryItem());
            }
            else if (typeof(NumericItem).IsAssignableFrom(typeof(TY)))
            {
                result.RowIndex.items[r - 1] = (TY)Convert.ChangeType(new Quantity(this.GetNumericCell(r, 0), this.GetPrimaryItem()), typeof(TY));
            }
            else
            {
                result.RowIndex.items[r - 1] = (TY)Convert.ChangeType(this.DataGrid[r, 0], typeof(TY));
            }

            for (int c = 1; c <= AppModel.ColumnIndex.items.Length; c++)
            {
                // Column headers are converted once, during the first row.
                if (r == 1)
                {
                    if (this.GetSecondaryItem() != null && typeof(TX) == typeof(object))
                    {
                        result.ColumnIndex.items[c - 1] = (TX)(object)new Quantity(this.GetNumericCell(0, c), this.GetSecondaryItem());
                    }
                    else if (typeof(NumericItem).IsAssignableFrom(typeof(TX)))
                    {
                        result.ColumnIndex.items[c - 1] = (TX)Convert.ChangeType(new Quantity(this.GetNumericCell(0, c), this.GetSecondaryItem()), typeof(TX));
                    }
                    else
                    {
                        result.ColumnIndex.items[c - 1] = (TX)Convert.ChangeType(this.DataGrid[0, c], typeof(TX));
                    }
                }

                result.Cells[r - 1, c - 1] = new Quantity(this.GetNumericCell(r, c), this.GetDiagnosticInfo().fvxz());
            }
        }

        return result;
    }

    /// <summary>
    /// Converts the quantity into fvxz() before writing; r and c are zero-based data indices.
    /// </summary>
    private void SetCellQuantity(int r, int c, Quantity value)
    {
        this.SetCellValue(r, c, value.GetValue(this.GetDiagnosticInfo().fvxz()), true, double.NaN);
    }

    /// <summary>
    /// Smooths the selection, or the whole data area when a single cell is selected. New values are
    /// first computed from the unchanged grid into temp, so each uses unsmoothed neighbours, and
    /// then written with undo.
    /// </summary>
    public void SmoothCells(bool horz, bool vert)
    {
        CellRange range;
        if (this.DataGrid.Selection.IsSingleCell)
        {
            range.c1 = 1;
            range.r1 = 1;
            range.c2 = this.DataGrid.Cols.Count - 1;
            range.r2 = this.DataGrid.Rows.Count - 1;
        }
        else
        {
            range = this.DataGrid.Selection;
        }

        double[,] temp = new double[DataGrid.Rows.Count, DataGrid.Cols.Count];

        for (int r = range.r1; r <= range.r2; r++)
        {
            for (int c = range.c1; c <= range.c2; c++)
            {
                List<double> samples = new List<double>();

                if (horz)
                {
                    // Horizontal neighbours count only for columns inside the range, and each is
                    // added twice, giving them double weight over the diagonals added below.
                    if (range.c1 == range.c2 || (range.c1 < c && c < range.c2))
                    {
                        if (c > range.c1)
                        {
                            samples.Add(Math.Round((double)this.DataGrid[r, c - 1], this.GetDiagnosticInfo().fvxy));
                            samples.Add(Math.Round((double)this.DataGrid[r, c - 1], this.GetDiagnosticInfo().fvxy));
                        }

                        if (c < range.c2)
                        {
                            samples.Add(Math.Round((double)this.DataGrid[r, c + 1], this.GetDiagnosticInfo().fvxy));
                            samples.Add(Math.Round((double)this.DataGrid[r, c + 1], this.GetDiagnosticInfo().fvxy));
                        }
                    }
                }

                if (vert)
                {
                    if (range.r1 == range.r2 || (range.r1 < r && r < range.r2))
                    {
                        if (r > range.r1)
                        {
                            samples.Add(Math.Round((double)this.DataGrid[r - 1, c], this.GetDiagnosticInfo().fvxy));
                            samples.Add(Math.Round((double)this.DataGrid[r - 1, c], this.GetDiagnosticInfo().fvxy));
                        }

                        if (r < range.r2)
                        {
                            samples.Add(Math.Round((double)this.DataGrid[r + 1, c], this.GetDiagnosticInfo().fvxy));
                            samples.Add(Math.Round((double)this.DataGrid[r + 1, c], this.GetDiagnosticInfo().fvxy));
                        }
                    }
                }

                // Diagonals are added once each, and only when both directions apply to the cell.
                if (horz && (range.c1 == range.c2 || (range.c1 < c && c < range.c2)) &&
                    vert && (range.r1 == range.r2 || (range.r1 < r && r < range.r2)))
                {
                    if (r > range.r1 && c > range.c1)
                    {
                        samples.Add(Math.Round((double)this.DataGrid[r - 1, c - 1], this.GetDiagnosticInfo().fvxy));
                    }

                    if (r > range.r1 && c < range.c2)
                    {
                        samples.Add(Math.Round((double)this.DataGrid[r - 1, c + 1], this.GetDiagnosticInfo().fvxy));
                    }

                    if (r < range.r2 && c > range.c1)
                    {
                        samples.Add(Math.Round((double)this.DataGrid[r + 1, c - 1], this.GetDiagnosticInfo().fvxy));
                    }

                    if (r < range.r2 && c < range.c2)
                    {
                        samples.Add(Math.Round((double)this.DataGrid[r + 1, c + 1], this.GetDiagnosticInfo().fvxy));
                    }
                }

                if (samples.Count == 0)
                {
                    temp[r, c] = (double)this.DataGrid[r, c];
                    continue;
                }

                // Averages the neighbours and the rounded centre, each weighted half. A centre of
                // 10 with four orthogonal 14s (each counted twice) and four diagonal 10s gives
                // samples averaging 12.67, so (12.67 + 10) / 2 = 11.33.
                temp[r, c] = ((samples.Average() * samples.Count) + (Math.Round((double)this.DataGrid[r, c], this.GetDiagnosticInfo().fvxy) * samples.Count)) / (samples.Count * 2);
            }
        }

        for (int r = range.r1; r <= range.r2; r++)
        {
            for (int c = range.c1; c <= range.c2; c++)
            {
                // For a block only the four corners stay fixed; for a single row or column, its
                // two ends stay fixed.
                if (range.r1 != range.r2 && range.c1 != range.c2)
                {
                    if ((r == range.r1 && c == range.c1) || (r == range.r1 && c == range.c2) || (r == range.r2 && c == range.c1) || (r == range.r2 && c == range.c2))
                    {
                        continue;
                    }
                }
                else if ((range.r1 != range.r2 && (r == range.r1 || r == range.r2)) ||
                    (range.c1 != range.c2 && (c == range.c1 || c == range.c2)))
                {
                    continue;
                }

                // Writes only when the value changes at the current decimal count, so unchanged
                // cells add nothing to the undo group.
                if (Math.Round((double)this.DataGrid[r, c], this.GetDiagnosticInfo().fvxy) != Math.Round(temp[r, c], this.GetDiagnosticInfo().fvxy))
                {
                    this.SetCellValue(r - 1, c - 1, temp[r, c], true, Double.NaN);
                }
            }
        }

        this.RecalculateValueRange();
    }

    /// <summary>
    /// Fills the interior of the selection, or of the whole data area for a single cell, by linear
    /// interpolation between its edges, weighted by header values. A header that is not a boxed
    /// double, an int included, counts as its grid index.
    /// </summary>
    public void InterpolateCells(bool horz, bool vert)
    {
        CellRange range;
        if (this.DataGrid.Selection.IsSingleCell)
        {
            range.c1 = 1;
            range.r1 = 1;
            range.c2 = this.DataGrid.Cols.Count - 1;
            range.r2 = this.DataGrid.Rows.Count - 1;
        }
        else
        {
            range = this.DataGrid.Selection;
        }

        if (vert)
        {
            for (int c = range.c1; c <= range.c2; c++)
            {
                // With both directions, only the first and last columns are filled vertically; the
                // horizontal pass then fills each row between those edges.
                if (!horz || c == range.c1 || c == range.c2)
                {
                    double minValue = (double)this.DataGrid[range.r1, c];
                    double minHeader = this.DataGrid[range.r1, 0] is double ? (double)this.DataGrid[range.r1, 0] : range.r1;

                    double maxValue = (double)this.DataGrid[range.r2, c];
                    double maxHeader = this.DataGrid[range.r2, 0] is double ? (double)this.DataGrid[range.r2, 0] : range.r2;

                    for (int r = range.r1 + 1; r <= range.r2 - 1; r++)
                    {
                        double currentHeader = this.DataGrid[r, 0] is double ? (double)this.DataGrid[r, 0] : r;

                        // Row headers 0, 10 and 40 with end values 100 and 200 give the middle
                        // cell 100 + 100 * (10 / 40) = 125.
                        double result = minValue + ((maxValue - minValue) * ((currentHeader - minHeader) / (maxHeader - minHeader)));

                        this.SetCellValue(r - 1, c - 1, result, true, Double.NaN);
                    }
                }
            }
        }

        if (horz)
        {
            for (int r = range.r1; r <= range.r2; r++)
            {
                double minValue = (double)this.DataGrid[r, range.c1];
                double minHeader = this.DataGrid[0, range.c1] is double ? (double)this.DataGrid[0, range.c1] : range.c1;

                double maxValue = (double)this.DataGrid[r, range.c2];
                double maxHeader = this.DataGrid[0, range.c2] is double ? (double)this.DataGrid[0, range.c2] : range.c2;

                for (int c = range.c1 + 1; c <= range.c2 - 1; c++)
                {
                    double currentHeader = this.DataGrid[0, c] is double ? (double)this.DataGrid[0, c] : c;

                    double result = minValue + ((maxValue - minValue) * ((currentHeader - minHeader) / (maxHeader - minHeader)));

                    this.SetCellValue(r - 1, c - 1, result, true, Double.NaN);
                }
            }
        }

        this.RecalculateValueRange();
    }
    #endregion Methods.Java.Grid.Change

    #region Methods.Dispose
    /// <summary>
    /// Releases the designer components before the base control is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion Methods.Dispose

    #endregion Methods

    #region Code
    /// <summary>
    /// Designer-generated setup. It creates the grid, title boxes, label, context menu and both
    /// charts, places the title boxes, label and grid in Panel1 and the charts in Panel2, and sets
    /// Ctrl+C, Ctrl+V and Ctrl+Z on the Copy, Paste Merge and Undo Paste items. It also loads the
    /// 3D chart's settings from the resource bag and wires the handlers defined above, with
    /// initialisation suspended at the start and resumed at the end.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartGridControl));
        C1.Chart.ElementSize clusterSize1 = new C1.Chart.ElementSize();
        C1.Win.Chart.Series series1 = new C1.Win.Chart.Series();
        this.Splitter = new System.Windows.Forms.SplitContainer();
        this.typicalLabel = new System.Windows.Forms.Label();
        this.DataGrid = new C1.Win.FlexGrid.C1FlexGrid();
        this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pasteMergeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pasteSpecialMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.overwriteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.scrambleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.increaseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.decreaseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.interpolateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pasteSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.undoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.revertMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.undoSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.graphMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.graphSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.modifyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.selectColumnMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.modifySeparator = new System.Windows.Forms.ToolStripSeparator();
        this.selectRowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.baseLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.columnAverageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.setBaseLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.baseLineSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.assessmentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.axisLabelsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.secondaryTitleBox = new System.Windows.Forms.PictureBox();
        this.primaryTitleBox = new System.Windows.Forms.PictureBox();
        this.chart2D = new C1.Win.Chart.FlexChart();
        this.Chart3D = new C1.Win.C1Chart3D.C1Chart3D();
        ((System.ComponentModel.ISupportInitialize)(this.Splitter)).BeginInit();
        this.Splitter.Panel1.SuspendLayout();
        this.Splitter.Panel2.SuspendLayout();
        this.Splitter.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).BeginInit();
        this.contextMenu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.secondaryTitleBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.primaryTitleBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chart2D)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Chart3D)).BeginInit();
        this.SuspendLayout();
        // 
        // Splitter
        // 
        this.Splitter.Dock = System.Windows.Forms.DockStyle.Fill;
        this.Splitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.Splitter.Location = new System.Drawing.Point(0, 0);
        this.Splitter.Panel1.Controls.Add(this.typicalLabel);
        this.Splitter.Panel1.Controls.Add(this.DataGrid);
        this.Splitter.Panel1.Controls.Add(this.secondaryTitleBox);
        this.Splitter.Panel1.Controls.Add(this.primaryTitleBox);
        this.Splitter.Panel1MinSize = 80;
        this.Splitter.Panel2.Controls.Add(this.chart2D);
        this.Splitter.Panel2.Controls.Add(this.Chart3D);
        this.Splitter.Panel2MinSize = 100;
        this.Splitter.Size = new System.Drawing.Size(784, 414);
        this.Splitter.SplitterDistance = 300;
        this.Splitter.SplitterWidth = 6;
        this.Splitter.TabIndex = 78;
        this.Splitter.Resize += new System.EventHandler(this.Splitter_Resize);
        // 
        // typicalLabel
        // 
        this.typicalLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.typicalLabel.AutoSize = true;
        this.typicalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        this.typicalLabel.Location = new System.Drawing.Point(175, 8);
        this.typicalLabel.Size = new System.Drawing.Size(100, 15);
        this.typicalLabel.TabIndex = 74;
        this.typicalLabel.Text = "Typical 3D Graph";
        this.typicalLabel.Visible = false;
        // 
        // DataGrid
        // 
        this.DataGrid.AllowDragging = C1.Win.FlexGrid.AllowDraggingEnum.None;
        this.DataGrid.AllowResizing = C1.Win.FlexGrid.AllowResizingEnum.None;
        this.DataGrid.AllowSorting = C1.Win.FlexGrid.AllowSortingEnum.None;
        this.DataGrid.BorderStyle = C1.Win.FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
        this.DataGrid.ColumnInfo = "14,0,0,0,0,105,Columns:2{Width:106;}\t";
        this.DataGrid.ColumnPickerInfo.SearchMode = C1.Win.FlexGrid.ColumnPickerSearchMode.None;
        this.DataGrid.ColumnPickerInfo.ShowColumnMenuItem = false;
        this.DataGrid.ColumnPickerInfo.ShowToolButton = false;
        this.DataGrid.ContextMenuStrip = this.contextMenu;
        this.DataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.DataGrid.KeyActionEnter = C1.Win.FlexGrid.KeyActionEnum.MoveAcross;
        this.DataGrid.Location = new System.Drawing.Point(30, 30);
        this.DataGrid.Rows.Count = 5;
        this.DataGrid.Rows.DefaultSize = 17;
        this.DataGrid.ShowSortPosition = C1.Win.FlexGrid.ShowSortPositionEnum.None;
        this.DataGrid.Size = new System.Drawing.Size(270, 384);
        this.DataGrid.TabIndex = 73;
        this.DataGrid.SelChange += new System.EventHandler(this.DataGrid_SelChange);
        this.DataGrid.StartEdit += new C1.Win.FlexGrid.RowColEventHandler(this.DataGrid_StartEdit);
        this.DataGrid.CellChanged += new C1.Win.FlexGrid.RowColEventHandler(this.DataGrid_CellChanged);
        this.DataGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DataGrid_KeyPress);
        // 
        // contextMenu
        // 
        this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.copyMenuItem,
        this.pasteMenuItem,
        this.pasteMergeMenuItem,
        this.pasteSpecialMenuItem,
        this.pasteSeparator,
        this.undoMenuItem,
        this.revertMenuItem,
        this.undoSeparator,
        this.graphMenuItem,
        this.graphSeparator,
        this.modifyMenuItem,
        this.baseLineMenuItem,
        this.axisLabelsMenuItem});
        this.contextMenu.Size = new System.Drawing.Size(169, 242);
        this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenu_Opening);
        // 
        // copyMenuItem
        // 
        this.copyMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
        this.copyMenuItem.Size = new System.Drawing.Size(168, 22);
        this.copyMenuItem.Text = "Copy";
        this.copyMenuItem.Click += new System.EventHandler(this.CopyMenuItem_Click);
        // 
        // pasteMenuItem
        // 
        this.pasteMenuItem.Size = new System.Drawing.Size(168, 22);
        this.pasteMenuItem.Text = "Paste";
        this.pasteMenuItem.Click += new System.EventHandler(this.PasteMenuItem_Click);
        // 
        // pasteMergeMenuItem
        // 
        this.pasteMergeMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
        this.pasteMergeMenuItem.Size = new System.Drawing.Size(168, 22);
        this.pasteMergeMenuItem.Text = "Paste Merge";
        this.pasteMergeMenuItem.Click += new System.EventHandler(this.PasteMergeMenuItem_Click);
        // 
        // pasteSpecialMenuItem
        // 
        this.pasteSpecialMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.overwriteMenuItem,
        this.scrambleMenuItem,
        this.increaseMenuItem,
        this.decreaseMenuItem,
        this.interpolateMenuItem});
        this.pasteSpecialMenuItem.Size = new System.Drawing.Size(168, 22);
        this.pasteSpecialMenuItem.Text = "Paste Special";
        // 
        // overwriteMenuItem
        // 
        this.overwriteMenuItem.Size = new System.Drawing.Size(180, 22);
        this.overwriteMenuItem.Text = "Overwrite";
        this.overwriteMenuItem.Click += new System.EventHandler(this.OverwriteMenuItem_Click);
        // 
        // scrambleMenuItem
        // 
        this.scrambleMenuItem.Size = new System.Drawing.Size(180, 22);
        this.scrambleMenuItem.Text = "Scramble";
        this.scrambleMenuItem.Click += new System.EventHandler(this.ScrambleMenuItem_Click);
        // 
        // increaseMenuItem
        // 
        this.increaseMenuItem.Size = new System.Drawing.Size(180, 22);
        this.increaseMenuItem.Text = "Increase";
        this.increaseMenuItem.Click += new System.EventHandler(this.IncreaseMenuItem_Click);
        // 
        // decreaseMenuItem
        // 
        this.decreaseMenuItem.Size = new System.Drawing.Size(180, 22);
        this.decreaseMenuItem.Text = "Decrease";
        this.decreaseMenuItem.Click += new System.EventHandler(this.DecreaseMenuItem_Click);
        // 
        // interpolateMenuItem
        // 
        this.interpolateMenuItem.Size = new System.Drawing.Size(180, 22);
        this.interpolateMenuItem.Text = "Interpolate";
        this.interpolateMenuItem.Click += new System.EventHandler(this.InterpolateMenuItem_Click);
        // 
        // pasteSeparator
        // 
        this.pasteSeparator.Size = new System.Drawing.Size(165, 6);
        // 
        // undoMenuItem
        // 
        this.undoMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
        this.undoMenuItem.Size = new System.Drawing.Size(168, 22);
        this.undoMenuItem.Text = "Undo Paste";
        this.undoMenuItem.Click += new System.EventHandler(this.UndoMenuItem_Click);
        // 
        // revertMenuItem
        // 
        this.revertMenuItem.Size = new System.Drawing.Size(168, 22);
        this.revertMenuItem.Text = "Revert to Initial Value";
        this.revertMenuItem.Click += new System.EventHandler(this.RevertMenuItem_Click);
        // 
        // undoSeparator
        // 
        this.undoSeparator.Size = new System.Drawing.Size(165, 6);
        // 
        // graphMenuItem
        // 
        this.graphMenuItem.Size = new System.Drawing.Size(168, 22);
        this.graphMenuItem.Text = "3D Graph";
        // 
        // graphSeparator
        // 
        this.graphSeparator.Size = new System.Drawing.Size(165, 6);
        // 
        // modifyMenuItem
        // 
        this.modifyMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.selectAllMenuItem,
        this.selectColumnMenuItem,
        this.modifySeparator,
        this.selectRowMenuItem});
        this.modifyMenuItem.Size = new System.Drawing.Size(168, 22);
        this.modifyMenuItem.Text = "Modify";
        // 
        // selectAllMenuItem
        // 
        this.selectAllMenuItem.Size = new System.Drawing.Size(138, 22);
        this.selectAllMenuItem.Text = "Select All";
        this.selectAllMenuItem.Click += new System.EventHandler(this.SelectAllMenuItem_Click);
        // 
        // selectColumnMenuItem
        // 
        this.selectColumnMenuItem.Size = new System.Drawing.Size(138, 22);
        this.selectColumnMenuItem.Text = "Select Column";
        this.selectColumnMenuItem.Click += new System.EventHandler(this.SelectColumnMenuItem_Click);
        // 
        // modifySeparator
        // 
        this.modifySeparator.Size = new System.Drawing.Size(135, 6);
        // 
        // selectRowMenuItem
        // 
        this.selectRowMenuItem.Size = new System.Drawing.Size(138, 22);
        this.selectRowMenuItem.Text = "Select Row";
        // 
        // baseLineMenuItem
        // 
        this.baseLineMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.columnAverageMenuItem,
        this.setBaseLineMenuItem,
        this.baseLineSeparator,
        this.assessmentMenuItem});
        this.baseLineMenuItem.Size = new System.Drawing.Size(168, 22);
        this.baseLineMenuItem.Text = "Base Line";
        // 
        // columnAverageMenuItem
        // 
        this.columnAverageMenuItem.Size = new System.Drawing.Size(138, 22);
        this.columnAverageMenuItem.Text = "Column Average";
        this.columnAverageMenuItem.Click += new System.EventHandler(this.ColumnAverageMenuItem_Click);
        // 
        // setBaseLineMenuItem
        // 
        this.setBaseLineMenuItem.Size = new System.Drawing.Size(138, 22);
        this.setBaseLineMenuItem.Text = "Set Base Line";
        this.setBaseLineMenuItem.Click += new System.EventHandler(this.SetBaseLineMenuItem_Click);
        // 
        // baseLineSeparator
        // 
        this.baseLineSeparator.Size = new System.Drawing.Size(135, 6);
        // 
        // assessmentMenuItem
        // 
        this.assessmentMenuItem.Size = new System.Drawing.Size(138, 22);
        this.assessmentMenuItem.Text = "Assessment";
        // 
        // axisLabelsMenuItem
        // 
        this.axisLabelsMenuItem.Size = new System.Drawing.Size(168, 22);
        this.axisLabelsMenuItem.Text = "Display Axis Labels";
        this.axisLabelsMenuItem.Click += new System.EventHandler(this.AxisLabelsMenuItem_Click);
        // 
        // secondaryTitleBox
        // 
        this.secondaryTitleBox.Dock = System.Windows.Forms.DockStyle.Top;
        this.secondaryTitleBox.Location = new System.Drawing.Point(30, 0);
        this.secondaryTitleBox.Size = new System.Drawing.Size(270, 30);
        this.secondaryTitleBox.TabIndex = 71;
        this.secondaryTitleBox.TabStop = false;
        this.secondaryTitleBox.Click += new System.EventHandler(this.SecondaryTitleBox_Click);
        this.secondaryTitleBox.Paint += new System.Windows.Forms.PaintEventHandler(this.SecondaryTitleBox_Paint);
        this.secondaryTitleBox.Resize += new System.EventHandler(this.SecondaryTitleBox_Resize);
        // 
        // primaryTitleBox
        // 
        this.primaryTitleBox.Dock = System.Windows.Forms.DockStyle.Left;
        this.primaryTitleBox.Location = new System.Drawing.Point(0, 0);
        this.primaryTitleBox.Size = new System.Drawing.Size(30, 414);
        this.primaryTitleBox.TabIndex = 72;
        this.primaryTitleBox.TabStop = false;
        this.primaryTitleBox.Click += new System.EventHandler(this.PrimaryTitleBox_Click);
        this.primaryTitleBox.Paint += new System.Windows.Forms.PaintEventHandler(this.PrimaryTitleBox_Paint);
        this.primaryTitleBox.Resize += new System.EventHandler(this.PrimaryTitleBox_Resize);
        // 
        // chart2D
        // 
        this.chart2D.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        // 
        // 
        // 
        this.chart2D.AnimationLoad.Direction = C1.Chart.AnimationDirection.Up;
        this.chart2D.AnimationLoad.Duration = 400;
        this.chart2D.AnimationLoad.Easing = C1.Chart.Easing.Linear;
        this.chart2D.AnimationLoad.Type = C1.Chart.AnimationType.FadeIn;
        this.chart2D.AnimationSettings = C1.Chart.AnimationSettings.None;
        // 
        // 
        // 
        this.chart2D.AnimationUpdate.Duration = 400;
        this.chart2D.AnimationUpdate.Easing = C1.Chart.Easing.Linear;
        this.chart2D.AnimationUpdate.Type = C1.Chart.AnimationType.FadeIn;
        // 
        // 
        // 
        this.chart2D.AxisX.AxisLine = true;
        this.chart2D.AxisX.Chart = this.chart2D;
        this.chart2D.AxisX.DataSource = null;
        this.chart2D.AxisX.GroupProvider = null;
        this.chart2D.AxisX.GroupSeparator = C1.Chart.AxisGroupSeparator.Line;
        this.chart2D.AxisX.GroupTitleAlignment = C1.Chart.AxisLabelAlignment.Center;
        this.chart2D.AxisX.GroupVisibilityLevel = 0;
        this.chart2D.AxisX.PlotAreaName = null;
        this.chart2D.AxisX.Position = C1.Chart.Position.Bottom;
        this.chart2D.AxisX.TimeUnit = C1.Chart.TimeUnits.None;
        // 
        // 
        // 
        this.chart2D.AxisY.AxisLine = false;
        this.chart2D.AxisY.Chart = this.chart2D;
        this.chart2D.AxisY.DataSource = null;
        this.chart2D.AxisY.GroupProvider = null;
        this.chart2D.AxisY.GroupSeparator = C1.Chart.AxisGroupSeparator.Line;
        this.chart2D.AxisY.GroupTitleAlignment = C1.Chart.AxisLabelAlignment.Center;
        this.chart2D.AxisY.GroupVisibilityLevel = 0;
        this.chart2D.AxisY.MajorGrid = true;
        this.chart2D.AxisY.MajorTickMarks = C1.Chart.TickMark.Outside;
        this.chart2D.AxisY.PlotAreaName = null;
        this.chart2D.AxisY.Position = C1.Chart.Position.Left;
        this.chart2D.AxisY.TimeUnit = C1.Chart.TimeUnits.None;
        this.chart2D.ChartType = C1.Chart.ChartType.Scatter;
        // 
        // 
        // 
        this.chart2D.DataLabel.Angle = 0;
        this.chart2D.DataLabel.Border = false;
        this.chart2D.DataLabel.ConnectingLine = false;
        this.chart2D.DataLabel.Content = null;
        this.chart2D.DataLabel.ContentOptions = C1.Chart.ContentOptions.YValue;
        this.chart2D.DataLabel.MaxAutoLabels = 100;
        this.chart2D.DataLabel.MaxLines = 0;
        this.chart2D.DataLabel.MaxWidth = 0;
        this.chart2D.DataLabel.Offset = 0;
        this.chart2D.DataLabel.Overlapping = C1.Chart.LabelOverlapping.Spread;
        this.chart2D.DataLabel.OverlappingOptions = C1.Chart.LabelOverlappingOptions.NoHiding;
        this.chart2D.DataLabel.Position = C1.Chart.LabelPosition.Center;
        // 
        // 
        // 
        this.chart2D.Legend.ItemMaxWidth = 0;
        this.chart2D.Legend.Orientation = C1.Chart.Orientation.Auto;
        this.chart2D.Legend.Position = C1.Chart.Position.Top;
        this.chart2D.Legend.Reversed = false;
        this.chart2D.Legend.ScrollBars = C1.Chart.LegendScrollBars.AsNeeded;
        this.chart2D.Legend.TextWrapping = C1.Chart.TextWrapping.PreferLetter;
        this.chart2D.Legend.Title = null;
        this.chart2D.Location = new System.Drawing.Point(4, 193);
        clusterSize1.SizeType = C1.Chart.ElementSizeType.Absolute;
        clusterSize1.Value = 70;
        this.chart2D.Options.ClusterSize = clusterSize1;
        this.chart2D.PlotMargin = new System.Windows.Forms.Padding(0);
        this.chart2D.SelectedSeries = null;
        this.chart2D.SelectionStyle.StrokeColor = System.Drawing.Color.Red;
        series1.DataLabel = null;
        series1.StackingGroup = -1;
        series1.Style.StrokeWidth = 2F;
        series1.Tooltip = null;
        this.chart2D.Series.Add(series1);
        this.chart2D.Size = new System.Drawing.Size(368, 208);
        this.chart2D.TabIndex = 77;
        this.chart2D.Text = "flexChart1";
        this.chart2D.ToolTip.Active = false;
        this.chart2D.ToolTip.Content = "#VAL";
        this.chart2D.Paint += new System.Windows.Forms.PaintEventHandler(this.Chart2D_Paint);
        this.chart2D.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Chart2D_MouseDown);
        this.chart2D.MouseLeave += new System.EventHandler(Chart2D_MouseLeave);
        this.chart2D.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Chart2D_MouseMove);
        this.chart2D.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Chart2D_MouseUp);
        // 
        // Chart3D
        // 
        this.Chart3D.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
        this.Chart3D.Location = new System.Drawing.Point(4, 7);
        this.Chart3D.PropBag = resources.GetString("fxjg.PropBag");
        this.Chart3D.Size = new System.Drawing.Size(368, 208);
        this.Chart3D.TabIndex = 75;
        this.Chart3D.Paint += new System.Windows.Forms.PaintEventHandler(this.Chart3D_Paint);
        this.Chart3D.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Chart3D_MouseDown);
        this.Chart3D.MouseLeave += new System.EventHandler(Chart3D_MouseLeave);
        this.Chart3D.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Chart3D_MouseMove);
        this.Chart3D.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Chart3D_MouseUp);
        // 
        // ChartGridControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.Splitter);
        this.Size = new System.Drawing.Size(784, 414);
        this.Splitter.Panel1.ResumeLayout(false);
        this.Splitter.Panel1.PerformLayout();
        this.Splitter.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.Splitter)).EndInit();
        this.Splitter.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).EndInit();
        this.contextMenu.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.secondaryTitleBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.primaryTitleBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chart2D)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Chart3D)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion Code
}
