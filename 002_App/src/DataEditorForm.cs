/*
 * Lets the user edit an array of numbers in a one-row grid with a scatter chart below it, and
 * writes every change straight into the caller's array. Typing, the plus and minus keys, toolbar
 * set/add/multiply, paste, smoothing, interpolation and chart dragging all go through SetValue.
 * SetValue records undo, clamps to the limits, updates the grid cell and chart point, then stores
 * the value. The view mode (Absolute, Factor or Offset) decides what the grid shows: the values,
 * the read-only references, or each value minus its reference. After a batch of edits UpdateColors
 * recolours the cells, and closing checks that the values still run in one direction.
 */
using C1.Win.Chart;
using C1.Win.FlexGrid;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Three arrays share the same column positions: originals for reset and colouring, the caller's
/// live values, and a snapshot taken at construction for HasChanges; referenceValues, when given,
/// is indexed the same way.
/// </summary>
internal sealed class DataEditorForm : BaseForm
{

    // Semi-constants

    private static readonly Color lowColor = Application.IsDarkModeEnabled ? Color.FromArgb(255, 0, 204, 0) : Color.FromArgb(255, 0, 255, 0);
    /// <summary>
    /// midColor is the colour a cell gets when it equals the average, and highColor marks the far
    /// end above the average; in dark mode all three heat colours are dimmer.
    /// </summary>
    private static readonly Color midColor = Application.IsDarkModeEnabled ? Color.FromArgb(255, 204, 204, 0) : Color.FromArgb(255, 255, 255, 0);
    private static readonly Color highColor = Application.IsDarkModeEnabled ? Color.FromArgb(255, 230, 149, 0) : Color.FromArgb(255, 255, 165, 0);

    /// <summary>
    /// Light and dark ends of the blend used for changed cells: the blue pair marks a decrease and
    /// the red pair an increase, and the blend ratio picks a point between the two ends.
    /// </summary>
    private static readonly Color decreasedLightColor = Application.IsDarkModeEnabled ? Color.FromArgb(255, 220, 220, 255) : Color.FromArgb(255, 220, 220, 255);
    private static readonly Color decreasedDarkColor = Application.IsDarkModeEnabled ? Color.FromArgb(255, 140, 140, 255) : Color.FromArgb(255, 140, 140, 255);
    private static readonly Color increasedLightColor = Application.IsDarkModeEnabled ? Color.FromArgb(255, 255, 220, 220) : Color.FromArgb(255, 255, 220, 220);
    private static readonly Color increasedDarkColor = Application.IsDarkModeEnabled ? Color.FromArgb(255, 255, 100, 100) : Color.FromArgb(255, 255, 100, 100);
    /// <summary>
    /// Used for a zero offset and for the constant-value case, and in dark mode also as the grid's
    /// normal background.
    /// </summary>
    private static readonly Color defaultColor = Application.IsDarkModeEnabled ? Color.FromArgb(255, 191, 191, 191) : SystemColors.Window;

    /// <summary>
    /// Edits made within one second of the last recorded edit join the same undo group, so one undo
    /// reverts a whole burst such as a multi-cell paste or a held plus key.
    /// </summary>
    private static readonly TimeSpan undoMergeInterval = TimeSpan.FromSeconds(1);

    /// <summary>
    /// Shared by all instances; Chart_Paint uses it to draw a 10-pixel ring around the hovered
    /// chart point.
    /// </summary>
    private static readonly Pen highlightPen = new Pen(Color.Red, 2);

    // Private fields

    private readonly string watermarkText;
    /// <summary>
    /// Baseline for Reset, for the Cancel choice on close and for colouring changed cells; this
    /// class only reads it.
    /// </summary>
    private readonly double[] originalValues;
    /// <summary>
    /// This is the caller's array itself, not a copy, so every edit is visible to the caller at
    /// once and after the form closes.
    /// </summary>
    public readonly double[] currentValues;

    /// <summary>
    /// Copy taken in the constructor. HasChanges compares against it, while Reset restores
    /// originalValues instead, so the two baselines can differ.
    /// </summary>
    private readonly double[] initialValues;
    /// <summary>
    /// SetValue clamps stored values to these bounds unless __n57a88a2ffd5e5d1f06ac30af returns
    /// true.
    /// </summary>
    private readonly Point2D valueLimits;

    private ViewMode viewMode;

    /// <summary>
    /// May be null. In that case RefreshView shows currentValues whatever the mode, and
    /// UpdateToolbar disables the three mode buttons.
    /// </summary>
    private readonly double[] referenceValues;
    /// <summary>
    /// Set while code writes to the grid, so Grid_CellChanged and Grid_SelChange ignore the events
    /// those writes raise; without it SetValue would re-enter itself through CellChanged.
    /// </summary>
    private bool isUpdating;

    /// <summary>
    /// Stack of undo groups. Each holds the time of its latest edit and, for each cell it touched,
    /// the value that cell had before the group first changed it.
    /// </summary>
    private readonly List<Tuple<DateTime, List<IndexedValue>>> undoHistory = new List<Tuple<DateTime, List<IndexedValue>>>();
    /// <summary>
    /// Rebuilt by UpdateColors from the minimum and maximum of the displayed values; averageValue
    /// is the mean of those same values.
    /// </summary>
    private Point2D valueRange;
    private double averageValue;
    /// <summary>
    /// One grid style per distinct colour, keyed by its ARGB value, so recolouring reuses styles
    /// rather than adding a new one per cell on every update.
    /// </summary>
    private readonly Dictionary<int, CellStyle> cellStyles = new Dictionary<int, CellStyle>();
    /// <summary>
    /// Number of decimals in the column format. It also sets the step for the plus and minus keys
    /// and the rounding used by smoothing.
    /// </summary>
    private byte decimalPlaces;
    /// <summary>
    /// Set by the plus and minus keys, which skip UpdateColors; the next selection change does the
    /// recolouring instead.
    /// </summary>
    private bool refreshColorsPending;
    /// <summary>
    /// Captured at StartEdit so CellChanged can tell a real edit from a click and can give undo the
    /// pre-edit value.
    /// </summary>
    private Point editCell;
    private double editStartValue;
    /// <summary>
    /// X is the chart series index and Y the point index inside it, which equals the grid column;
    /// (-1, -1) means no point is targeted.
    /// </summary>
    private Point hoverPointIndex = new(-1, -1);
    private PointF hoverPoint;
    private bool showHoverPoint;
    private bool isDragging;

    private IContainer components;
    private SplitContainer splitContainer;
    private C1FlexGrid grid;
    private PictureBox watermarkBox;
    private ToolStrip editToolStrip;
    private ToolStripSeparator editSeparator;
    private ToolStripButton increaseDecimalsButton;
    private ToolStripButton decreaseDecimalsButton;
    private ToolStripButton smoothButton;
    private ToolStripButton interpolateButton;
    private ToolStrip mainToolStrip;
    private ToolStripButton aboutButton;
    private ToolStripButton helpButton;
    private ToolStripButton printButton;
    private ToolStripSeparator separator1;
    private ToolStripSeparator separator2;
    private ToolStripSeparator separator3;
    private ToolStripButton undoButton;
    private ToolStripSeparator separator4;
    private ToolStripButton copyButton;
    private ToolStripButton pasteButton;
    private ToolStripSeparator separator5;
    private ToolStripButton setButton;
    private ToolStripButton addButton;
    private ToolStripButton multiplyButton;
    private ToolStripTextBox valueTextBox;
    private ToolStripLabel unitsLabel;
    private ToolStripButton offsetButton;
    private ToolStripButton factorButton;
    private ToolStripButton absoluteButton;
    private ContextMenuStrip gridContextMenu;
    private ToolStripMenuItem copyMenuItem;
    private ToolStripMenuItem pasteMenuItem;
    private ToolStripSeparator contextMenuSeparator;
    private ToolStripMenuItem undoMenuItem;
    private ToolStripMenuItem resetMenuItem;
    private FlexChart chart;

    /// <summary>
    /// Sets up icons, toolbar spacing and grid styling scaled to the display DPI; the data
    /// constructor chains here before it loads values.
    /// </summary>
    public DataEditorForm()
    {
        InitializeComponent();
        Icon = ResourceImages.aelt(new NamePair2(OffsetCache.brph(193210249), null), []);

        ToolStripTags.Apply(this);

        // Each button is the icon size plus 6 pixels wide, and the margins passed to
        // MarginHelper.zlc below are whole multiples of that width, plus DPI-scaled padding in two
        // places.
        var imageSize = DpiScaler.Scale(24, DeviceDpi);
        var buttonSize = imageSize + 6;

        // Layout is suspended while images and margins change, so the strip lays out once, on
        // ResumeLayout.
        mainToolStrip.SuspendLayout();
        mainToolStrip.ImageScalingSize = new Size(imageSize, imageSize);
        aboutButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chvu, imageSize);
        helpButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chvw, imageSize);
        printButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chwe, imageSize);
        separator2.Margin = MarginHelper.zlc(separator2.Margin, 2 * buttonSize);
        absoluteButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chyd, imageSize);
        factorButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chyf, imageSize);
        offsetButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chyg, imageSize);
        undoButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chwj, imageSize);
        copyButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chwm, imageSize);
        pasteButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chwn, imageSize);
        setButton.Image = ResourceImages.aelt(new NamePair2(OffsetCache.brph(182567973), null), imageSize);
        addButton.Image = ResourceImages.aelt(new NamePair2(OffsetCache.brph(1119260914), null), imageSize);
        multiplyButton.Image = ResourceImages.aelt(new NamePair2(OffsetCache.brph(1058968754), null), imageSize);
        mainToolStrip.ResumeLayout();

        editToolStrip.SuspendLayout();
        editToolStrip.ImageScalingSize = new Size(imageSize, imageSize);
        editSeparator.Margin = MarginHelper.zlc(editSeparator.Margin, 3 * buttonSize);
        increaseDecimalsButton.Image = ResourceImages.aelt(new NamePair2(OffsetCache.brph(763017913), null), imageSize);
        increaseDecimalsButton.Margin = MarginHelper.zlc(increaseDecimalsButton.Margin, 3 * buttonSize + LogicalToDeviceUnits(25));
        decreaseDecimalsButton.Image = ResourceImages.aelt(new NamePair2(OffsetCache.brph(1065521993), null), imageSize);
        smoothButton.Image = ResourceImages.aelt(new NamePair2(OffsetCache.brph(1484005472), null), imageSize);
        smoothButton.Margin = MarginHelper.zlc(smoothButton.Margin, buttonSize + LogicalToDeviceUnits(25));
        interpolateButton.Image = ResourceImages.aelt(new NamePair2(OffsetCache.brph(1439301690), null), imageSize);
        interpolateButton.Margin = MarginHelper.zlc(interpolateButton.Margin, 2 * buttonSize);
        editToolStrip.ResumeLayout();

        // Context menu icons follow the menu's own scaling size rather than the toolbar's.
        var menuImageSize = gridContextMenu.ImageScalingSize.Width;
        copyMenuItem.Image = ResourceImages.aelt(ObjectIdentifiers5.chwm, menuImageSize);
        pasteMenuItem.Image = ResourceImages.aelt(ObjectIdentifiers5.chwn, menuImageSize);
        undoMenuItem.Image = ResourceImages.aelt(ObjectIdentifiers5.chwj, menuImageSize);

        // In dark mode, normal cells use defaultColor with black text, and the highlight style
        // gets a light grey foreground.
        if (Application.IsDarkModeEnabled) {
            grid.Styles.Normal.BackColor = defaultColor;
            grid.Styles.Normal.ForeColor = Color.Black;
            grid.Styles.Highlight.ForeColor = Color.FromArgb(230, 230, 230);
        }
        
        // The row height set in InitializeComponent is in logical units; converting it keeps the
        // row in proportion at higher DPI.
        grid.Rows.DefaultSize = LogicalToDeviceUnits(grid.Rows.DefaultSize);
    }

    /// <summary>
    /// values must not be null. originals and references are read at the same indexes as values.
    /// RefreshView runs before UpdateToolbar because the toolbar reads decimalPlaces, which
    /// RefreshView computes.
    /// </summary>
    public DataEditorForm(string title, string watermark, double[] originals, double[] values, Point2D limits, ActionItem units, ViewMode mode, double[] references)
        : this()
    {
        if (values == null)
        {
            throw new ArgumentNullException();
        }
        grid.Styles.Normal.Margins = new Margins(0, 0, 0, 0);
        watermarkText = watermark;
        originalValues = originals;
        currentValues = values;
        // Element-by-element snapshot, so later edits to the caller's array do not change the
        // HasChanges baseline.
        initialValues = new double[values.Length];
        for (var i = 0; i < values.Length; i++)
        {
            initialValues[i] = values[i];
        }
        valueLimits = limits;
        viewMode = mode;
        referenceValues = references;
        Text = title;
        // RefreshView also copies this text to the chart's Y axis title.
        unitsLabel.Text = units.__na8813e8f2fb8f1323c8ebfb3();
        RefreshView();
        UpdateToolbar();
    }

    // Public methods

    public bool HasChanges()
    {
        // Exact comparison against the construction snapshot. A value edited away and then back
        // counts as unchanged, while any floating-point difference counts as a change.
        for (var i = 0; i < currentValues.Length; i++)
        {
            if (currentValues[i] != initialValues[i])
            {
                return true;
            }
        }
        return false;
    }

    // Window functions

    protected override void OnLoad(EventArgs e) // Center horizontally on the owner
    {
        // The width is fitted before centring because the centring formula uses the final client
        // width. Example: owner at x = 100 with client width 1000 and form client width 600 gives
        // Left = 100 + 200 = 300. The form needs an Owner.
        base.OnLoad(e);
        FitWidthToGrid();

        var ownerLeft = Owner.Left;
        var ownerSize = Owner.ClientSize;
        Left = ownerLeft + (ownerSize.Width - ClientSize.Width) / 2;
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        // The direction comes from the two ends. If the first value is not above the last, no
        // value may fall; otherwise no value may rise. Example: 1, 3, 2, 4 fails because 2 follows
        // 3 in a rising table; equal neighbours pass in either direction.
        var notMonotonic = false;
        if (currentValues[0] <= currentValues[currentValues.Length - 1])
        {
            for (var i = 0; i < currentValues.Length - 1; i++)
            {
                if (currentValues[i + 1] < currentValues[i])
                {
                    notMonotonic = true;
                }
            }
        }
        else
        {
            for (var i = 0; i < currentValues.Length - 1; i++)
            {
                if (currentValues[i + 1] > currentValues[i])
                {
                    notMonotonic = true;
                }
            }
        }

        if (notMonotonic)
        {
            // Yes closes with the values as they are. Cancel copies the originals back into the
            // caller's array and still closes. No sets e.Cancel and keeps the form open.
            var result = MessageBox.Show(OffsetCache.brph(863471993) + Environment.NewLine + Environment.NewLine + OffsetCache.brph(959150592) + Environment.NewLine + OffsetCache.brph(809346571) + Environment.NewLine + OffsetCache.brph(300910696) + Environment.NewLine + Environment.NewLine + OffsetCache.brph(2066461645), OffsetCache.brph(829747246), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error);
            if (result == DialogResult.Cancel)
            {
                for (var i = 0; i < originalValues.Length; i++)
                {
                    currentValues[i] = originalValues[i];
                }
            }
            else if (result == DialogResult.No)
            {
                e.Cancel = true;
            }
        }
        
        base.OnFormClosing(e);
    }

    /// <summary>
    /// Escape without modifiers goes through Close, so the monotonic check in OnFormClosing still
    /// runs.
    /// </summary>
    protected override bool ProcessDialogKey(Keys keyData)
    {
        if (ModifierKeys == Keys.None && keyData == Keys.Escape)
        {
            Close();
            return true;
        }
        return base.ProcessDialogKey(keyData);
    }

    // Private methods

    private void FitWidthToGrid() // Set the width to allow for all the data
    {
        // Holding Shift, or a maximised or minimised window, leaves the size unchanged.
        if ((ModifierKeys & Keys.Shift) != 0 || WindowState != FormWindowState.Normal)
        {
            return;
        }

        var gridWidth = grid.Cols.Cast<Column>().Sum(column => column.Width);

        // The extra 2 pixels allow for the grid border. The width is then capped at the owner's
        // client width and raised to at least the client width that MinimumSize allows.
        gridWidth += 2;
        var width = splitContainer.Left + grid.Left + gridWidth;
        if (width > Owner.ClientSize.Width)
        {
            width = Owner.ClientSize.Width;
        }

        if (ClientSize.Width != width)
        {
            // MinimumSize is an outer size, so the frame thickness (Width minus ClientSize.Width)
            // is subtracted first. Example: a 697-pixel minimum with a 16-pixel frame keeps the
            // client width at 681 or more.
            ClientSize = new Size(Math.Max(MinimumSize.Width - (Width - ClientSize.Width), width), ClientSize.Height);
        }
    }

    /// <summary>
    /// Rebuilds the grid and chart for the current mode. Absolute shows currentValues, Factor shows
    /// referenceValues with editing off, and Offset shows each value minus its reference. It runs
    /// after construction, a mode change or a reset; single edits use SetValue instead.
    /// </summary>
    private void RefreshView() // Refresh the grid and chart
    {
        var displayed = currentValues;
        if (referenceValues != null)
        {
            if (viewMode == ViewMode.Factor)
            {
                displayed = referenceValues;
            }
            else if (viewMode == ViewMode.Offset)
            {
                // Example: a value of 105 with a reference of 100 is shown as 5. SetValue adds the
                // reference back when the user enters a new offset.
                displayed = new double[currentValues.Length];
                for (var i = 0; i < currentValues.Length; i++)
                {
                    displayed[i] = currentValues[i] - referenceValues[i];
                }
            }
        }

        // The selection is saved here and restored after EndInit, so the user keeps their place
        // across a rebuild.
        var selection = grid.Selection;

        grid.BeginInit();
        isUpdating = true;
        grid.Cols.Count = displayed.Length;

        for (var i = 0; i < grid.Cols.Count; i++)
        {
            grid.Cols[i].AllowSorting = false;
            grid.Cols[i].DataType = typeof(double);
        }

        for (var i = 0; i < grid.Cols.Count; i++)
        {
            grid.SetData(0, i, displayed[i]);
        }

        // Decimal places are recomputed from the displayed values on every rebuild, so a mode
        // switch or reset replaces any change made with the decimal buttons.
        decimalPlaces = (byte)NumberFormatter.dwni(displayed, 20);
        for (var i = 0; i < grid.Cols.Count; i++)
        {
            grid.Cols[i].Format = OffsetCache.brph(1660600248) + decimalPlaces;
        }

        isUpdating = false;
        UpdateColors();
        // Factor mode shows the references, so typing into the grid is blocked; Chart_MouseDown
        // checks the same flag.
        grid.AllowEditing = !(viewMode == ViewMode.Factor);
        EqualizeColumnWidths();
        grid.EndInit();

        grid.Row = selection.r1;
        grid.Col = selection.c1;
        grid.RowSel = selection.r2;
        grid.ColSel = selection.c2;
        watermarkBox.Refresh();

        chart.AxisY.Title = unitsLabel.Text;
        chart.AxisY.AxisLine = true;

        // The chart series is recreated with a fresh point collection: X is the column index and Y
        // the displayed value. SetValue and chart dragging later replace points in this same
        // collection by index.
        chart.Series.Clear();

        var series1 = new Series();
        series1.BindingX = OffsetCache.brph(1164417756);
        series1.Binding = OffsetCache.brph(1727719178);
        var points = new ObservableCollection<PointF>();
        series1.DataSource = points;
        chart.Series.Add(series1);

        for (var i = 0; i < grid.Cols.Count; i++)
        {
            points.Add(new PointF(i, (float)(double)grid[0, i]));
        }
    }

    /// <summary>
    /// Central write path for one cell. value is in display terms: in Offset mode it is an offset
    /// and the reference is added back, except when recordUndo is false, because undo entries
    /// already hold stored values. A previousValue other than NaN is what undo restores; NaN means
    /// read it from the grid. It does not recolour; callers run UpdateColors once after a batch.
    /// </summary>
    private void SetValue(int index, double value, bool recordUndo, double previousValue) // Set the value of a cell
    {
        var newValue = value;
        if (recordUndo)
        {
            if (viewMode == ViewMode.Offset)
            {
                previousValue = currentValues[index];
                newValue = referenceValues[index] + value;
            }

            List<IndexedValue> changes;

            // The edit joins the last group if that group was touched within undoMergeInterval.
            // Each merge refreshes the group's time, so edits less than a second apart keep
            // extending one group.
            if (undoHistory.Count > 0 && DateTime.UtcNow - undoHistory[undoHistory.Count - 1].Item1 <= undoMergeInterval)
            {
                changes = undoHistory[undoHistory.Count - 1].Item2;
                undoHistory[undoHistory.Count - 1] = new Tuple<DateTime, List<IndexedValue>>(DateTime.UtcNow, changes);
            }
            else
            {
                changes = new List<IndexedValue>();
                undoHistory.Add(new Tuple<DateTime, List<IndexedValue>>(DateTime.UtcNow, changes));
            }

            // In Absolute mode the grid value is the stored value; in Offset mode previousValue
            // was already replaced above with the stored value.
            var oldValue = !double.IsNaN(previousValue) ? previousValue : (double)grid[0, index];

            // A group keeps only the first old value for each cell. Example: a cell at 10 set to
            // 12 and, half a second later, to 14 records only 10, so undo goes straight back to
            // 10.
            for (var i = 0; i <= changes.Count; i++)
            {
                if (i == changes.Count)
                {
                    changes.Add(new IndexedValue(index, oldValue));
                    break;
                }

                if (changes[i].Index == index)
                {
                    break;
                }
            }

            undoButton.Enabled = true;
        }

        // The limits apply to the stored value on every path, undo included.
        if (!valueLimits.__n57a88a2ffd5e5d1f06ac30af())
        {
            if (newValue < valueLimits.__nb8cee47efa519f7867a52e89())
            {
                newValue = valueLimits.__nb8cee47efa519f7867a52e89();
            }
            if (newValue > valueLimits.__nf037f2016ffc4d80a71ac71a())
            {
                newValue = valueLimits.__nf037f2016ffc4d80a71ac71a();
            }
        }

        var shown = newValue;
        if (viewMode == ViewMode.Offset)
        {
            shown = shown - referenceValues[index];
        }

        // Writing the grid raises CellChanged, and isUpdating makes that handler return so this
        // call does not recurse. The chart point keeps its X and takes the shown value.
        isUpdating = true;
        grid.SetData(0, index, shown);

        var points = chart.Series[0].DataSource as ObservableCollection<PointF>;
        points[index] = new PointF(points[index].X, (float)shown);
        isUpdating = false;

        // The caller's array is written last, with the clamped stored value.
        currentValues[index] = newValue;
    }

    /// <summary>
    /// Replays the newest group with recordUndo false, so the restoring writes are not recorded
    /// themselves, then drops that group.
    /// </summary>
    private void UndoLastChange() // Undo button
    {
        if (undoHistory.Count == 0)
        {
            return;
        }
        foreach (var entry in undoHistory[undoHistory.Count - 1].Item2)
        {
            SetValue(entry.Index, entry.Value, false, double.NaN); // The false flag stops the changes being added to the undo list
        }
        undoHistory.RemoveAt(undoHistory.Count - 1);

        undoButton.Enabled = undoHistory.Count != 0;

        UpdateColors();
    }

    /// <summary>
    /// Restores the originals and discards all undo history, so a reset itself cannot be undone.
    /// </summary>
    private void ResetValues() // Reset button
    {
        undoHistory.Clear();
        undoButton.Enabled = false;
        for (var i = 0; i < originalValues.Length; i++)
        {
            currentValues[i] = originalValues[i];
        }
        RefreshView();
    }

    /// <summary>
    /// The statistics come from the displayed grid values, so in Offset mode they describe the
    /// offsets. Each cell is then recoloured against originalValues at the same index.
    /// </summary>
    private void UpdateColors() // Colour the cells by their values
    {
        var minimum = double.MaxValue;
        var maximum = double.MinValue;
        averageValue = 0;
        for (var i = 0; i < grid.Cols.Count; i++)
        {
            var value = (double)grid[0, i];
            if (value < minimum)
            {
                minimum = value;
            }
            if (value > maximum)
            {
                maximum = value;
            }
            averageValue += value;
        }
        valueRange = new Point2D(minimum, maximum);
        averageValue /= grid.Cols.Count;
        for (var i = 0; i < grid.Cols.Count; i++)
        {
            var original = originalValues[i];
            UpdateCellColor(i, original);
        }
    }

    /// <summary>
    /// Changes only the display format; stored values keep full precision. The decrease button is
    /// disabled at zero, which stops the count going below zero through that button.
    /// </summary>
    private void SetDecimalPlaces(int places) // Change the decimal places
    {
        if (decimalPlaces == places)
        {
            return;
        }

        decimalPlaces = (byte)places;
        for (var i = 0; i < grid.Cols.Count; i++)
        {
            grid.Cols[i].Format = OffsetCache.brph(1623133782) + decimalPlaces;
        }

        decreaseDecimalsButton.Enabled = decimalPlaces > 0;
    }

    /// <summary>
    /// Sets the toolbar state on construction; the mode handlers set the same flags on later mode
    /// changes. Paste is allowed only in Absolute mode, and set, add and multiply in Absolute and
    /// Offset.
    /// </summary>
    private void UpdateToolbar() // Update the toolstrip and menu
    {
        absoluteButton.Enabled = referenceValues != null;
        absoluteButton.Checked = viewMode == ViewMode.Absolute;

        factorButton.Enabled = referenceValues != null;
        factorButton.Checked = viewMode == ViewMode.Factor;

        offsetButton.Enabled = referenceValues != null;
        offsetButton.Checked = viewMode == ViewMode.Offset;

        undoButton.Enabled = false;
        decreaseDecimalsButton.Enabled = decimalPlaces > 0;

        pasteButton.Enabled = viewMode != ViewMode.Factor && viewMode != ViewMode.Offset;
        setButton.Enabled = viewMode != ViewMode.Factor;
        addButton.Enabled = viewMode != ViewMode.Factor;
        multiplyButton.Enabled = viewMode != ViewMode.Factor;
    }

    /// <summary>
    /// Shows a fixed message; the button starts disabled in InitializeComponent, as the help button
    /// does.
    /// </summary>
    private void AboutButton_Click(object sender, EventArgs e) // Click: About
    {
        MessageBox.Show(OffsetCache.brph(1848083650));
    }

    private void HelpButton_Click(object sender, EventArgs e) // Click: Help
    {
        MessageBox.Show(OffsetCache.brph(1031264472));
    }

    /// <summary>
    /// Prints the grid fitted to the page width, showing the print and preview dialogs first, with
    /// the form title passed as the header.
    /// </summary>
    private void PrintButton_Click(object sender, EventArgs e) // Click: Print
    {
        grid.PrintGrid(OffsetCache.brph(357586133), PrintGridFlags.FitToPageWidth | PrintGridFlags.ShowPreviewDialog | PrintGridFlags.ShowPrintDialog, Text, OffsetCache.brph(547331859));
    }

    /// <summary>
    /// Each mode handler updates the check marks and edit buttons, then rebuilds the view, which
    /// also recomputes the decimals and colours.
    /// </summary>
    private void AbsoluteButton_Click(object sender, EventArgs e) // Click: Absolute
    {
        absoluteButton.Checked = true;
        factorButton.Checked = false;
        offsetButton.Checked = false;
        pasteButton.Enabled = true;
        setButton.Enabled = true;
        addButton.Enabled = true;
        multiplyButton.Enabled = true;
        viewMode = ViewMode.Absolute;
        RefreshView();
    }

    private void FactorButton_Click(object sender, EventArgs e) // Click: Factor
    {
        absoluteButton.Checked = false;
        factorButton.Checked = true;
        offsetButton.Checked = false;
        pasteButton.Enabled = false;
        setButton.Enabled = false;
        addButton.Enabled = false;
        multiplyButton.Enabled = false;
        viewMode = ViewMode.Factor;

        RefreshView();
    }

    /// <summary>
    /// Offset mode allows set, add and multiply on the shown offsets, but not paste.
    /// </summary>
    private void OffsetButton_Click(object sender, EventArgs e) // Click: Offset
    {
        absoluteButton.Checked = false;
        factorButton.Checked = false;
        offsetButton.Checked = true;
        pasteButton.Enabled = false;
        setButton.Enabled = true;
        addButton.Enabled = true;
        multiplyButton.Enabled = true;
        viewMode = ViewMode.Offset;

        RefreshView();
    }

    private void UndoButton_Click(object sender, EventArgs e) // Click: Undo
    {
        Undo_Click(null, null);
    }

    /// <summary>
    /// Operation 1 sets each selected column to the toolbar number, 2 adds the number and 3
    /// multiplies by it. Add and multiply use the displayed value, so in Offset mode they act on
    /// the offset. Text that does not parse in the current culture does nothing. Example:
    /// multiplying a shown 50 by 1.1 gives 55.
    /// </summary>
    private void ApplyToolbarValue(int operation)
    {
        if (!double.TryParse(valueTextBox.Text, out var entered))
        {
            return;
        }

        var selection = grid.Selection;
        for (var i = selection.c1; i <= selection.c2; i++)
        {
            if (operation == 1)
            {
                SetValue(i, entered, true, double.NaN);
            }
            if (operation == 2)
            {
                SetValue(i, entered + (double)grid[0, i], true, double.NaN);
            }
            if (operation == 3)
            {
                SetValue(i, entered * (double)grid[0, i], true, double.NaN);
            }
        }

        UpdateColors();
    }

    private void SetButton_Click(object sender, EventArgs e) // Click: Set
    {
        ApplyToolbarValue(1);
    }

    private void AddButton_Click(object sender, EventArgs e) // Click: Add
    {
        ApplyToolbarValue(2);
    }

    private void MultiplyButton_Click(object sender, EventArgs e) // Click: Multiply
    {
        ApplyToolbarValue(3);
    }

    private void IncreaseDecimalsButton_Click(object sender, EventArgs e) // Click: Increase decimal places
    {
        SetDecimalPlaces(decimalPlaces + 1);
        EqualizeColumnWidths();
        FitWidthToGrid();
    }

    private void DecreaseDecimalsButton_Click(object sender, EventArgs e) // Click: Decrease decimal places
    {
        SetDecimalPlaces(decimalPlaces - 1);
        EqualizeColumnWidths();
        FitWidthToGrid();
    }

    /// <summary>
    /// A single selected cell means the whole row. Each interior cell becomes the average of its
    /// two neighbours and itself, with every neighbour added twice so the cell weighs as much as
    /// both together: (a + 2b + c) / 4. Example: 10, 20, 40 makes the middle 22.5.
    /// </summary>
    private void SmoothButton_Click(object sender, EventArgs e) // Click: Smooth
    {
        CellRange range;
        if (grid.Selection.IsSingleCell)
        {
            range = new CellRange();
            range.c1 = 0;
            range.r1 = 0;
            range.c2 = grid.Cols.Count - 1;
            range.r2 = 0;
        }
        else
        {
            range = grid.Selection;
        }

        var smoothed = new double[grid.Cols.Count];
        // Values are rounded to the shown decimals, capped at 15 because Math.Round accepts no
        // more, so digits hidden by the format do not affect the result.
        var roundPlaces = Math.Min((int)decimalPlaces, 15);

        // All results are computed from the unmodified values before any are written, so smoothing
        // one cell does not feed into the next.
        for (var i = range.c1; i <= range.c2; i++)
        {
            var neighbours = new List<double>();
            if (i > range.c1)
            {
                neighbours.Add(Math.Round(currentValues[i - 1], roundPlaces));
                neighbours.Add(Math.Round(currentValues[i - 1], roundPlaces));
            }
            if (i < range.c2)
            {
                neighbours.Add(Math.Round(currentValues[i + 1], roundPlaces));
                neighbours.Add(Math.Round(currentValues[i + 1], roundPlaces));
            }
            if (neighbours.Count == 0)
            {
                smoothed[i] = currentValues[i];
            }
            else
            {
                smoothed[i] = (neighbours.Average() * neighbours.Count + Math.Round(currentValues[i], roundPlaces) * neighbours.Count) / (neighbours.Count * 2);
            }
        }

        // The two ends of the range stay fixed. A cell is written only when its rounded value
        // changes, so unchanged cells do not enter the undo history.
        for (var i = range.c1; i <= range.c2; i++)
        {
            if (i != range.c1 && i != range.c2 && Math.Round(currentValues[i], roundPlaces) != Math.Round(smoothed[i], roundPlaces))
            {
                SetValue(i, smoothed[i], true, double.NaN);
            }
        }

        UpdateColors();
    }

    /// <summary>
    /// Replaces the cells strictly between the range ends with a straight line between the two end
    /// values read from the grid. Example: columns 2 to 6 holding 10 and 30 give a step of 5, so
    /// columns 3, 4 and 5 become 15, 20 and 25.
    /// </summary>
    private void InterpolateButton_Click(object sender, EventArgs e) // Click: Interpolate
    {
        CellRange range;
        if (grid.Selection.IsSingleCell)
        {
            range = new CellRange();
            range.c1 = 0;
            range.r1 = 0;
            range.c2 = grid.Cols.Count - 1;
            range.r2 = 0;
        }
        else
        {
            range = grid.Selection;
        }

        var startValue = (double)grid[0, range.c1];
        var endValue = (double)grid[0, range.c2];

        for (var i = range.c1 + 1; i <= range.c2 - 1; i++)
        {
            var value = startValue + ((endValue - startValue) / (range.c2 - range.c1)) * (i - (range.c1 + 1) + 1);
            SetValue(i, value, true, double.NaN);
        }

        UpdateColors();
    }

    private void WatermarkBox_Paint(object sender, PaintEventArgs e) // Paint the watermark
    {
        // The text is centred horizontally, one pixel below the top edge of the box.
        var text = watermarkText;
        var font = new Font(OffsetCache.brph(1378185017), 12);
        var measured = e.Graphics.MeasureString(text, font);
        var size = measured.ToSize();
        e.Graphics.DrawString(text, font, SystemBrushes.ControlText, (watermarkBox.Width - size.Width) / 2f, 1);
    }

    private void WatermarkBox_Resize(object sender, EventArgs e) // Resize
    {
        // The centred text depends on the box width, so a resize forces a repaint.
        watermarkBox.Invalidate();
    }

    /// <summary>
    /// Reset is offered when there is undo history or when any value differs from the originals,
    /// which also covers values that already differed when the form opened.
    /// </summary>
    private void GridContextMenu_Opening(object sender, CancelEventArgs e) // Open: Context menu
    {
        pasteMenuItem.Enabled = viewMode != ViewMode.Factor && viewMode != ViewMode.Offset;
        undoMenuItem.Enabled = undoHistory.Count > 0;
        resetMenuItem.Enabled = undoMenuItem.Enabled;
        if (!resetMenuItem.Enabled)
        {
            for (var i = 0; i < originalValues.Length; i++)
            {
                if (originalValues[i] != currentValues[i])
                {
                    resetMenuItem.Enabled = true;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Copies the selected columns of the displayed row as tab-separated text, so in Offset mode
    /// the offsets are copied. If the clipboard cannot be opened, the ExternalException is ignored
    /// and nothing is copied.
    /// </summary>
    private void Copy_Click(object sender, EventArgs e) // Click: Copy
    {
        var text = new StringBuilder();
        for (var i = grid.Selection.c1; i <= grid.Selection.c2; i++)
        {
            if (i > grid.Selection.c1)
            {
                text.Append('\t');
            }

            text.Append(grid[0, i]);
        }

        try
        {
            Clipboard.SetText(text.ToString());
        }
        catch (ExternalException)
        {
        }
    }

    /// <summary>
    /// Accepts tab-separated values, or a single column split into lines. If any piece fails to
    /// parse, nothing changes.
    /// </summary>
    private void Paste_Click(object sender, EventArgs e) // Click: Paste
    {
        var dataObject = Clipboard.GetDataObject();
        if (dataObject == null || !dataObject.GetDataPresent(DataFormats.Text))
        {
            return;
        }

        var data = dataObject.GetData(DataFormats.Text);
        if (data == null)
        {
            return;
        }

        var parts = data.ToString().Trim().Split('\t');
        if (parts.Length == 1)
        {
            if (parts[0].Contains('\r') || parts[0].Contains('\n'))
            {
                // The two separator strings split text that has one value per line.
                parts = parts[0].Split([OffsetCache.brph(505352077), OffsetCache.brph(821792040)], StringSplitOptions.None);
            }
        }

        var values = new double[parts.Length];
        for (var i = 0; i < parts.Length; i++)
        {
            if (!double.TryParse(parts[i], out values[i]))
            {
                return;
            }
        }

        // Shorter data starts at the first selected column, and values past the last column are
        // dropped. Example: three values pasted at column 8 of 10 fill columns 8 and 9 only.
        var start = grid.Selection.c1;
        if (values.Length >= currentValues.Length) // A full table is always pasted from the start
        {
            start = 0;
        }

        for (var i = 0; i < values.Length; i++)
        {
            if (start + i >= currentValues.Length)
            {
                break;
            }
            SetValue(start + i, values[i], true, double.NaN);
        }

        UpdateColors();
    }

    /// <summary>
    /// Shared by the context menu, the toolbar button and Ctrl-Z; it recolours after
    /// UndoLastChange.
    /// </summary>
    private void Undo_Click(object sender, EventArgs e) // Click: Undo
    {
        UndoLastChange();
        UpdateColors();
    }

    private void Reset_Click(object sender, EventArgs e) // Click: Reset
    {
        ResetValues();
        UpdateColors();
    }

    /// <summary>
    /// Auto-sizes to the content of row 0, then gives every column the widest width found, so all
    /// cells are the same width.
    /// </summary>
    private void EqualizeColumnWidths() // Fix the column widths
    {
        grid.AutoSizeCols(0);
        var maximumWidth = 0;
        for (var i = 0; i <= grid.Cols.Count - 1; i++)
        {
            if (grid.Cols[i].Width > maximumWidth)
            {
                maximumWidth = grid.Cols[i].Width;
            }
        }
        for (var i = 0; i <= grid.Cols.Count - 1; i++)
        {
            grid.Cols[i].Width = maximumWidth;
        }
    }

    /// <summary>
    /// Picks one of four colourings. Offset mode shades by the sign and size of the offset. Other
    /// modes shade a changed cell by the size of its change. When valueRange.eavb() is zero the
    /// cell gets midColor or defaultColor, depending on __nb8cee47efa519f7867a52e89. Otherwise an
    /// unchanged cell gets a heat colour relative to the average.
    /// </summary>
    private void UpdateCellColor(int index, double original)
    {
        var value = (double)grid[0, index];

        Color color;
        if (viewMode == ViewMode.Offset)
        {
            Color light, dark;
            if (value < 0)
            {
                light = decreasedLightColor;
                dark = decreasedDarkColor;
            }
            else if (value > 0)
            {
                light = increasedLightColor;
                dark = increasedDarkColor;
            }
            else
            {
                light = dark = defaultColor;
            }

            // The size of the offset over valueRange.eavb() is clamped to 0 to 1 and blends each
            // ARGB channel from light to dark. Example: a ratio of 0.5 between (220, 220, 255) and
            // (140, 140, 255) gives (180, 180, 255).
            var ratio = Math.Abs(value) / valueRange.eavb();
            if (ratio < 0)
            {
                ratio = 0;
            }
            if (ratio > 1)
            {
                ratio = 1;
            }

            color = Color.FromArgb(
                (byte)(light.A + (dark.A - light.A) * ratio),
                (byte)(light.R + (dark.R - light.R) * ratio),
                (byte)(light.G + (dark.G - light.G) * ratio),
                (byte)(light.B + (dark.B - light.B) * ratio));
        }
        else if (value != original) // Different to original amount
        {
            // Below the original uses the blue pair and above it the red pair; the ratio is the
            // size of the change over valueRange.eavb().
            Color light, dark;
            if (value <= original)
            {
                light = decreasedLightColor;
                dark = decreasedDarkColor;
            }
            else
            {
                light = increasedLightColor;
                dark = increasedDarkColor;
            }

            var ratio = Math.Abs(value - original) / valueRange.eavb();
            if (ratio < 0)
            {
                ratio = 0;
            }
            if (ratio > 1)
            {
                ratio = 1;
            }

            color = Color.FromArgb(
                (byte)(light.A + (dark.A - light.A) * ratio),
                (byte)(light.R + (dark.R - light.R) * ratio),
                (byte)(light.G + (dark.G - light.G) * ratio),
                (byte)(light.B + (dark.B - light.B) * ratio));
        }
        else if (valueRange.eavb() == 0)
        {
            // This branch is taken when valueRange.eavb() is zero.
            color = valueRange.__nb8cee47efa519f7867a52e89() != 0 ? midColor : defaultColor;
        }
        else
        {
            double ratio;
            if (value <= averageValue)
            {
                // The ratio is 1 at the average in both halves, which gives midColor. Example:
                // with __nb8cee47efa519f7867a52e89 at 0 and an average of 10, a value of 5 gives
                // 0.5, halfway from lowColor to midColor.
                ratio = (value - valueRange.__nb8cee47efa519f7867a52e89()) / (averageValue - valueRange.__nb8cee47efa519f7867a52e89());

                color = Color.FromArgb(
                    (byte)(lowColor.A + (midColor.A - lowColor.A) * ratio),
                    (byte)(lowColor.R + (midColor.R - lowColor.R) * ratio),
                    (byte)(lowColor.G + (midColor.G - lowColor.G) * ratio),
                    (byte)(lowColor.B + (midColor.B - lowColor.B) * ratio));
            }
            else
            {
                // Above the average, the ratio falls from 1 at the average to 0 at
                // __nf037f2016ffc4d80a71ac71a, moving from midColor toward highColor.
                ratio = (valueRange.__nf037f2016ffc4d80a71ac71a() - value) / (valueRange.__nf037f2016ffc4d80a71ac71a() - averageValue);
                color = Color.FromArgb(
                    (byte)(highColor.A + (midColor.A - highColor.A) * ratio),
                    (byte)(highColor.R + (midColor.R - highColor.R) * ratio),
                    (byte)(highColor.G + (midColor.G - highColor.G) * ratio),
                    (byte)(highColor.B + (midColor.B - highColor.B) * ratio));
            }
        }

        // Reuse the cached style for this exact colour. A new one is named by its ARGB number in
        // the invariant culture and added to the cache.
        var argb = color.ToArgb();
        if (cellStyles.TryGetValue(argb, out var style))
        {
            grid.SetCellStyle(0, index, style);
            return;
        }

        style = grid.Styles.Add(argb.ToString(CultureInfo.InvariantCulture));
        style.BackColor = color;
        grid.SetCellStyle(0, index, style);
        cellStyles.Add(argb, style);
    }

    /// <summary>
    /// Smooth and interpolate need an interior cell. They are enabled only in Absolute mode, and
    /// then only for a single cell (meaning the whole row) or a span of at least three columns; two
    /// adjacent columns leave them off.
    /// </summary>
    private void Grid_SelChange(object sender, EventArgs e) // Selection change
    {
        if (isUpdating)
        {
            return;
        }

        var canEdit = false;
        if (viewMode != ViewMode.Factor && viewMode != ViewMode.Offset)
        {
            if (grid.Selection.c1 == grid.Selection.c2)
            {
                canEdit = true;
            }

            if (grid.Selection.c2 - grid.Selection.c1 >= 2)
            {
                canEdit = true;
            }
        }

        smoothButton.Enabled = canEdit && viewMode != ViewMode.Factor && viewMode != ViewMode.Offset;
        interpolateButton.Enabled = canEdit && viewMode != ViewMode.Factor && viewMode != ViewMode.Offset;

        // Runs the recolouring that the plus and minus keys deferred.
        if (refreshColorsPending)
        {
            refreshColorsPending = false;
            UpdateColors();
        }
    }

    /// <summary>
    /// '+' and '=' raise and '-' lowers every selected cell by one unit of the last shown decimal:
    /// 1 with no decimals, 0.01 with two. Colours are updated at the next selection change.
    /// </summary>
    private void Grid_KeyPress(object sender, KeyPressEventArgs e) // Keypress on grid
    {
        if (e.KeyChar == '-' || e.KeyChar == '+' || e.KeyChar == '=')
        {
            if (viewMode == ViewMode.Factor)
            {
                return;
            }

            var step = 1.0;
            if (decimalPlaces > 0)
            {
                step = 1 / Math.Pow(10, decimalPlaces);
            }

            if (e.KeyChar == '-')
            {
                step = -step;
            }

            var selection = grid.Selection;
            for (var i = selection.c1; i <= selection.c2; i++)
            {
                var value = (double)grid.GetData(0, i);
                SetValue(i, value + step, true, double.NaN);
            }
            e.Handled = true;
            refreshColorsPending = true;
        }

        // In KeyPress, Ctrl+C, Ctrl+V, Ctrl+Z and Ctrl+A arrive as control characters 3, 22, 26
        // and 1.
        if (char.IsControl(e.KeyChar) && e.KeyChar == 3) // Ctrl-C
        {
            Copy_Click(null, null);
            e.Handled = true;
        }

        if (char.IsControl(e.KeyChar) && e.KeyChar == 22) // Ctrl-V
        {
            if (viewMode == ViewMode.Factor)
            {
                return;
            }

            Paste_Click(null, null);
            e.Handled = true;
        }

        if (char.IsControl(e.KeyChar) && e.KeyChar == 26) // Ctrl-Z
        {
            if (viewMode == ViewMode.Factor)
            {
                return;
            }

            Undo_Click(null, null);
            e.Handled = true;
        }

        if (char.IsControl(e.KeyChar) && e.KeyChar == 1) // Ctrl-A
        {
            grid.Select(0, 0, grid.Rows.Count - 1, grid.Cols.Count - 1);
            e.Handled = true;
        }
    }

    private void Grid_StartEdit(object sender, RowColEventArgs e) // Lets us check if the value in the grid has changed and pass the old value to CellChanged
    {
        // The row is stored in X and the column in Y, so CellChanged compares the column with
        // editCell.Y.
        editCell = new Point(e.Row, e.Col);
        editStartValue = (double)grid[e.Row, e.Col];
    }

    private void Grid_CellChanged(object sender, RowColEventArgs e) // Check the value has really changed, otherwise there might just have been a cell click
    {
        if (isUpdating)
        {
            return;
        }

        var value = (double)grid.GetData(e.Row, e.Col);
        // Comparing the formatted text treats a commit that looks unchanged as no edit and puts
        // back the full-precision start value. Example: with two decimals a stored 1.234 shows as
        // 1.23, and confirming 1.23 keeps 1.234.
        if (editStartValue.ToString(grid.Cols[e.Col].Format) == value.ToString(grid.Cols[e.Col].Format))
        {
            grid.SetData(e.Row, e.Col, editStartValue);
            return;
        }

        // The typed value goes to every selected column. Only the edited cell passes its pre-edit
        // value for undo; the others read theirs from the grid.
        var selection = grid.Selection;
        for (var i = selection.c1; i <= selection.c2; i++)
        {
            if (editCell.Y == i) // The edited cell keeps its value from before the edit for undo
            {
                SetValue(i, value, true, editStartValue);
            }
            else
            {
                SetValue(i, value, true, double.NaN);
            }
        }

        UpdateColors();
    }

    /// <summary>
    /// With no button down, finds the point nearest the cursor by squared screen distance across
    /// all series, and repaints only when that point changes. During a left-button drag, the point
    /// follows the cursor's Y in the chart data only; the value is committed on mouse up.
    /// </summary>
    private void Chart_MouseMove(object sender, MouseEventArgs e)
    {
        showHoverPoint = false;

        if (e.Button == MouseButtons.None) // Find nearest point
        {
            var nearestDistance = float.MaxValue;
            var nearestIndex = new Point();
            var nearestPoint = new PointF();
            for (var i = 0; i < chart.Series.Count; i++)
            {
                var points = chart.Series[i].DataSource as ObservableCollection<PointF>;

                for (int j = 0; j < points.Count; j++)
                {
                    var screenPoint = chart.DataToPoint(points[j]);
                    var dx = e.Location.X - screenPoint.X;
                    var dy = e.Location.Y - screenPoint.Y;
                    var distance = dx * dx + dy * dy;
                    if (distance < nearestDistance)
                    {
                        nearestDistance = distance;
                        nearestIndex = new Point(i, j);
                        nearestPoint = points[j];
                    }
                }
            }
            if (hoverPoint != nearestPoint)
            {
                hoverPointIndex = nearestIndex;
                hoverPoint = nearestPoint;
                showHoverPoint = true;
                chart.Invalidate();
            }
        }
        else if (e.Button == MouseButtons.Left && isDragging && hoverPointIndex.X > -1 && hoverPointIndex.Y > -1)
        {
            var dataPoint = chart.PointToData(e.Location);
            var points = chart.Series[hoverPointIndex.X].DataSource as ObservableCollection<PointF>;
            points[hoverPointIndex.Y] = new PointF(points[hoverPointIndex.Y].X, dataPoint.Y);
        }
    }

    /// <summary>
    /// A drag starts only when the grid is editable, which excludes Factor mode, and a point is
    /// targeted. Any other button clears the target.
    /// </summary>
    private void Chart_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            if (!grid.AllowEditing)
            {
                return;
            }
            if (hoverPointIndex.X > -1 && hoverPointIndex.Y > -1)
            {
                isDragging = true;
            }
            else
            {
                isDragging = false;
            }
        }
        else
        {
            hoverPointIndex = new Point(-1, -1);
            isDragging = false;
        }
    }

    /// <summary>
    /// Commits the drop through SetValue as a recorded edit in display terms, clears the target and
    /// recolours.
    /// </summary>
    private void Chart_MouseUp(object sender, MouseEventArgs e)
    {
        if (isDragging)
        {
            isDragging = false;
            if (hoverPointIndex.X > -1 && hoverPointIndex.Y > -1)
            {
                var dataPoint = chart.PointToData(e.Location);
                SetValue(hoverPointIndex.Y, dataPoint.Y, true, double.NaN);
            }
            hoverPointIndex = new Point(-1, -1);
            UpdateColors();
            chart.Update();
        }
    }

    private void Chart_MouseLeave(object sender, EventArgs e)
    {
        showHoverPoint = false;
        chart.Invalidate();
    }

    /// <summary>
    /// Only while a single grid cell is selected: rings the hovered point in red and moves the
    /// grid's current column to that point's index.
    /// </summary>
    private void Chart_Paint(object sender, PaintEventArgs e)
    {
        if (!grid.Selection.IsSingleCell)
        {
            return;
        }

        if (showHoverPoint)
        {
            var screenPoint = chart.DataToPoint(hoverPoint);
            e.Graphics.DrawEllipse(highlightPen, screenPoint.X - 5, screenPoint.Y - 5, 10, 10);
            if (grid.Visible)
            {
                if (hoverPointIndex.X > -1 && hoverPointIndex.Y > -1)
                {
                    grid.Col = hoverPointIndex.Y;
                }
            }
        }
    }

    /// <inheritdoc cref="IDisposable.Dispose"/>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls: two toolstrips above a split container whose fixed top panel holds the
    /// watermark and the one-row grid, and whose bottom panel holds the scatter chart. It also
    /// wires every event handler used above.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataEditorForm));
        C1.Chart.ElementSize elementSize1 = new C1.Chart.ElementSize();
        C1.Win.Chart.Series series1 = new C1.Win.Chart.Series();
        this.splitContainer = new System.Windows.Forms.SplitContainer();
        this.grid = new C1.Win.FlexGrid.C1FlexGrid();
        this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contextMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.undoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.resetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.watermarkBox = new System.Windows.Forms.PictureBox();
        this.chart = new C1.Win.Chart.FlexChart();
        this.editToolStrip = new System.Windows.Forms.ToolStrip();
        this.editSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.increaseDecimalsButton = new System.Windows.Forms.ToolStripButton();
        this.decreaseDecimalsButton = new System.Windows.Forms.ToolStripButton();
        this.smoothButton = new System.Windows.Forms.ToolStripButton();
        this.interpolateButton = new System.Windows.Forms.ToolStripButton();
        this.mainToolStrip = new System.Windows.Forms.ToolStrip();
        this.aboutButton = new System.Windows.Forms.ToolStripButton();
        this.helpButton = new System.Windows.Forms.ToolStripButton();
        this.printButton = new System.Windows.Forms.ToolStripButton();
        this.separator1 = new System.Windows.Forms.ToolStripSeparator();
        this.separator2 = new System.Windows.Forms.ToolStripSeparator();
        this.absoluteButton = new System.Windows.Forms.ToolStripButton();
        this.factorButton = new System.Windows.Forms.ToolStripButton();
        this.offsetButton = new System.Windows.Forms.ToolStripButton();
        this.separator3 = new System.Windows.Forms.ToolStripSeparator();
        this.undoButton = new System.Windows.Forms.ToolStripButton();
        this.separator4 = new System.Windows.Forms.ToolStripSeparator();
        this.copyButton = new System.Windows.Forms.ToolStripButton();
        this.pasteButton = new System.Windows.Forms.ToolStripButton();
        this.separator5 = new System.Windows.Forms.ToolStripSeparator();
        this.setButton = new System.Windows.Forms.ToolStripButton();
        this.addButton = new System.Windows.Forms.ToolStripButton();
        this.multiplyButton = new System.Windows.Forms.ToolStripButton();
        this.valueTextBox = new System.Windows.Forms.ToolStripTextBox();
        this.unitsLabel = new System.Windows.Forms.ToolStripLabel();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
        this.splitContainer.Panel1.SuspendLayout();
        this.splitContainer.Panel2.SuspendLayout();
        this.splitContainer.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
        this.gridContextMenu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.watermarkBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
        this.editToolStrip.SuspendLayout();
        this.mainToolStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // splitContainer
        // 
        this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.splitContainer.IsSplitterFixed = true;
        this.splitContainer.Location = new System.Drawing.Point(0, 62);
        this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
        // 
        // splitContainer.Panel1
        // 
        this.splitContainer.Panel1.Controls.Add(this.grid);
        this.splitContainer.Panel1.Controls.Add(this.watermarkBox);
        this.splitContainer.Panel1MinSize = 65;
        // 
        // splitContainer.Panel2
        // 
        this.splitContainer.Panel2.Controls.Add(this.chart);
        this.splitContainer.Panel2MinSize = 30;
        this.splitContainer.Size = new System.Drawing.Size(784, 349);
        this.splitContainer.SplitterDistance = 65;
        this.splitContainer.SplitterWidth = 6;
        this.splitContainer.TabIndex = 80;
        // 
        // grid
        // 
        this.grid.AllowDragging = C1.Win.FlexGrid.AllowDraggingEnum.None;
        this.grid.AllowResizing = C1.Win.FlexGrid.AllowResizingEnum.None;
        this.grid.AllowSorting = C1.Win.FlexGrid.AllowSortingEnum.None;
        this.grid.BorderStyle = C1.Win.FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D;
        this.grid.ColumnInfo = string.Concat(LookupTables202.cixp(600375405), LookupTables202.cixp(1831233831));
        this.grid.ColumnPickerInfo.SearchMode = C1.Win.FlexGrid.ColumnPickerSearchMode.None;
        this.grid.ColumnPickerInfo.ShowColumnMenuItem = false;
        this.grid.ColumnPickerInfo.ShowToolButton = false;
        this.grid.ContextMenuStrip = this.gridContextMenu;
        this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grid.KeyActionEnter = C1.Win.FlexGrid.KeyActionEnum.MoveAcross;
        this.grid.Location = new System.Drawing.Point(0, 30);
        this.grid.Rows.Count = 1;
        this.grid.Rows.DefaultSize = 17;
        this.grid.Rows.Fixed = 0;
        this.grid.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
        this.grid.ShowSortPosition = C1.Win.FlexGrid.ShowSortPositionEnum.None;
        this.grid.Size = new System.Drawing.Size(784, 35);
        this.grid.StyleInfo = resources.GetString(LookupTables202.cixp(621334313));
        this.grid.TabIndex = 73;
        this.grid.SelChange += new System.EventHandler(this.Grid_SelChange);
        this.grid.StartEdit += new C1.Win.FlexGrid.RowColEventHandler(this.Grid_StartEdit);
        this.grid.CellChanged += new C1.Win.FlexGrid.RowColEventHandler(this.Grid_CellChanged);
        this.grid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Grid_KeyPress);
        // 
        // gridContextMenu
        // 
        this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMenuItem,
            this.pasteMenuItem,
            this.contextMenuSeparator,
            this.undoMenuItem,
            this.resetMenuItem});
        this.gridContextMenu.Size = new System.Drawing.Size(169, 98);
        this.gridContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.GridContextMenu_Opening);
        // 
        // copyMenuItem
        // 
        this.copyMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
        this.copyMenuItem.Size = new System.Drawing.Size(168, 22);
        this.copyMenuItem.Text = LookupTables202.cixp(1867134284);
        this.copyMenuItem.Click += new System.EventHandler(this.Copy_Click);
        // 
        // pasteMenuItem
        // 
        this.pasteMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
        this.pasteMenuItem.Size = new System.Drawing.Size(168, 22);
        this.pasteMenuItem.Text = LookupTables202.cixp(1607633731);
        this.pasteMenuItem.Click += new System.EventHandler(this.Paste_Click);
        // 
        // contextMenuSeparator
        // 
        this.contextMenuSeparator.Size = new System.Drawing.Size(165, 6);
        // 
        // undoMenuItem
        // 
        this.undoMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z;
        this.undoMenuItem.Size = new System.Drawing.Size(168, 22);
        this.undoMenuItem.Text = LookupTables202.cixp(1006865792);
        this.undoMenuItem.Click += new System.EventHandler(this.Undo_Click);
        // 
        // resetMenuItem
        // 
        this.resetMenuItem.Size = new System.Drawing.Size(168, 22);
        this.resetMenuItem.Text = LookupTables202.cixp(2021321777);
        this.resetMenuItem.Click += new System.EventHandler(this.Reset_Click);
        // 
        // watermarkBox
        // 
        this.watermarkBox.Dock = System.Windows.Forms.DockStyle.Top;
        this.watermarkBox.Location = new System.Drawing.Point(0, 0);
        this.watermarkBox.Size = new System.Drawing.Size(784, 30);
        this.watermarkBox.TabIndex = 71;
        this.watermarkBox.TabStop = false;
        this.watermarkBox.Paint += new System.Windows.Forms.PaintEventHandler(this.WatermarkBox_Paint);
        this.watermarkBox.Resize += new System.EventHandler(this.WatermarkBox_Resize);
        // 
        // chart
        // 
        this.chart.AnimationLoad.Direction = C1.Chart.AnimationDirection.Right;
        this.chart.AnimationLoad.Duration = 400;
        this.chart.AnimationLoad.Easing = C1.Chart.Easing.Linear;
        this.chart.AnimationLoad.Type = C1.Chart.AnimationType.None;
        this.chart.AnimationSettings = C1.Chart.AnimationSettings.None;
        this.chart.AnimationUpdate.Duration = 400;
        this.chart.AnimationUpdate.Easing = C1.Chart.Easing.Linear;
        this.chart.AnimationUpdate.Type = C1.Chart.AnimationType.None;
        this.chart.AxisX.AxisLine = true;
        this.chart.AxisX.Chart = this.chart;
        this.chart.AxisX.DataSource = null;
        this.chart.AxisX.GroupProvider = null;
        this.chart.AxisX.GroupSeparator = C1.Chart.AxisGroupSeparator.None;
        this.chart.AxisX.GroupTitleAlignment = C1.Chart.AxisLabelAlignment.Auto;
        this.chart.AxisX.GroupVisibilityLevel = 0;
        this.chart.AxisX.Labels = false;
        this.chart.AxisX.PlotAreaName = null;
        this.chart.AxisX.Position = C1.Chart.Position.Top;
        this.chart.AxisX.TimeUnit = C1.Chart.TimeUnits.None;
        this.chart.AxisY.AxisLine = false;
        this.chart.AxisY.Chart = this.chart;
        this.chart.AxisY.DataSource = null;
        this.chart.AxisY.GroupProvider = null;
        this.chart.AxisY.GroupSeparator = C1.Chart.AxisGroupSeparator.None;
        this.chart.AxisY.GroupTitleAlignment = C1.Chart.AxisLabelAlignment.Auto;
        this.chart.AxisY.GroupVisibilityLevel = 0;
        this.chart.AxisY.MajorGrid = true;
        this.chart.AxisY.MajorTickMarks = C1.Chart.TickMark.None;
        this.chart.AxisY.PlotAreaName = null;
        this.chart.AxisY.Position = C1.Chart.Position.Left;
        this.chart.AxisY.TimeUnit = C1.Chart.TimeUnits.None;
        this.chart.ChartType = C1.Chart.ChartType.Scatter;
        this.chart.DataLabel.Angle = 0;
        this.chart.DataLabel.Border = false;
        this.chart.DataLabel.ConnectingLine = false;
        this.chart.DataLabel.Content = null;
        this.chart.DataLabel.ContentOptions = C1.Chart.ContentOptions.All;
        this.chart.DataLabel.MaxAutoLabels = 100;
        this.chart.DataLabel.MaxLines = 0;
        this.chart.DataLabel.MaxWidth = 0;
        this.chart.DataLabel.Offset = 0;
        this.chart.DataLabel.Overlapping = C1.Chart.LabelOverlapping.Clip;
        this.chart.DataLabel.OverlappingOptions = C1.Chart.LabelOverlappingOptions.All;
        this.chart.DataLabel.Position = C1.Chart.LabelPosition.Auto;
        this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
        this.chart.Legend.ItemMaxWidth = 0;
        this.chart.Legend.Orientation = C1.Chart.Orientation.Horizontal;
        this.chart.Legend.Position = C1.Chart.Position.Bottom;
        this.chart.Legend.Reversed = false;
        this.chart.Legend.ScrollBars = C1.Chart.LegendScrollBars.None;
        this.chart.Legend.TextWrapping = C1.Chart.TextWrapping.None;
        this.chart.Legend.Title = null;
        this.chart.Location = new System.Drawing.Point(0, 0);
        elementSize1.SizeType = C1.Chart.ElementSizeType.Pixels;
        elementSize1.Value = 70D;
        this.chart.Options.ClusterSize = elementSize1;
        this.chart.PlotMargin = new System.Windows.Forms.Padding(0);
        this.chart.SelectedSeries = null;
        this.chart.SelectionStyle.StrokeColor = System.Drawing.Color.Red;
        series1.DataLabel = null;
        series1.StackingGroup = -1;
        series1.Style.StrokeWidth = 2f;
        series1.Tooltip = null;
        this.chart.Series.Add(series1);
        this.chart.Size = new System.Drawing.Size(784, 278);
        this.chart.TabIndex = 78;
        this.chart.Text = LookupTables202.cixp(1984941904);
        this.chart.ToolTip.Active = false;
        this.chart.ToolTip.Content = LookupTables202.cixp(1063797494);
        this.chart.Paint += new System.Windows.Forms.PaintEventHandler(this.Chart_Paint);
        this.chart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Chart_MouseDown);
        this.chart.MouseLeave += new System.EventHandler(this.Chart_MouseLeave);
        this.chart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Chart_MouseMove);
        this.chart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Chart_MouseUp);
        // 
        // editToolStrip
        // 
        this.editToolStrip.CanOverflow = false;
        this.editToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.editToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
        this.editToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editSeparator,
            this.increaseDecimalsButton,
            this.decreaseDecimalsButton,
            this.smoothButton,
            this.interpolateButton});
        this.editToolStrip.Location = new System.Drawing.Point(0, 31);
        this.editToolStrip.Size = new System.Drawing.Size(784, 31);
        this.editToolStrip.TabIndex = 79;
        // 
        // editSeparator
        // 
        this.editSeparator.Size = new System.Drawing.Size(6, 31);
        // 
        // increaseDecimalsButton
        // 
        this.increaseDecimalsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.increaseDecimalsButton.Size = new System.Drawing.Size(28, 28);
        this.increaseDecimalsButton.ToolTipText = LookupTables202.cixp(1876199639);
        this.increaseDecimalsButton.Click += new System.EventHandler(this.IncreaseDecimalsButton_Click);
        // 
        // decreaseDecimalsButton
        // 
        this.decreaseDecimalsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.decreaseDecimalsButton.Size = new System.Drawing.Size(28, 28);
        this.decreaseDecimalsButton.ToolTipText = LookupTables202.cixp(1684631371);
        this.decreaseDecimalsButton.Click += new System.EventHandler(this.DecreaseDecimalsButton_Click);
        // 
        // smoothButton
        // 
        this.smoothButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.smoothButton.Size = new System.Drawing.Size(28, 28);
        this.smoothButton.ToolTipText = LookupTables202.cixp(812715384);
        this.smoothButton.Click += new System.EventHandler(this.SmoothButton_Click);
        // 
        // interpolateButton
        // 
        this.interpolateButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.interpolateButton.Size = new System.Drawing.Size(28, 28);
        this.interpolateButton.ToolTipText = LookupTables202.cixp(1642696706);
        this.interpolateButton.Click += new System.EventHandler(this.InterpolateButton_Click);
        // 
        // mainToolStrip
        // 
        this.mainToolStrip.CanOverflow = false;
        this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.mainToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
        this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutButton,
            this.helpButton,
            this.printButton,
            this.separator1,
            this.separator2,
            this.absoluteButton,
            this.factorButton,
            this.offsetButton,
            this.separator3,
            this.undoButton,
            this.separator4,
            this.copyButton,
            this.pasteButton,
            this.separator5,
            this.setButton,
            this.addButton,
            this.multiplyButton,
            this.valueTextBox,
            this.unitsLabel});
        this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
        this.mainToolStrip.Size = new System.Drawing.Size(784, 31);
        this.mainToolStrip.TabIndex = 78;
        // 
        // aboutButton
        // 
        this.aboutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.aboutButton.Enabled = false;
        this.aboutButton.Size = new System.Drawing.Size(28, 28);
        this.aboutButton.ToolTipText = LookupTables202.cixp(2038083635);
        this.aboutButton.Click += new System.EventHandler(this.AboutButton_Click);
        // 
        // helpButton
        // 
        this.helpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.helpButton.Enabled = false;
        this.helpButton.Size = new System.Drawing.Size(28, 28);
        this.helpButton.ToolTipText = LookupTables202.cixp(1022097793);
        this.helpButton.Click += new System.EventHandler(this.HelpButton_Click);
        // 
        // printButton
        // 
        this.printButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.printButton.Size = new System.Drawing.Size(28, 28);
        this.printButton.ToolTipText = LookupTables202.cixp(665255772);
        this.printButton.Click += new System.EventHandler(this.PrintButton_Click);
        // 
        // separator1
        // 
        this.separator1.Size = new System.Drawing.Size(6, 31);
        // 
        // separator2
        // 
        this.separator2.Size = new System.Drawing.Size(6, 31);
        // 
        // absoluteButton
        // 
        this.absoluteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.absoluteButton.Size = new System.Drawing.Size(28, 28);
        this.absoluteButton.ToolTipText = LookupTables202.cixp(1978761228);
        this.absoluteButton.Click += new System.EventHandler(this.AbsoluteButton_Click);
        // 
        // factorButton
        // 
        this.factorButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.factorButton.Size = new System.Drawing.Size(28, 28);
        this.factorButton.ToolTipText = LookupTables202.cixp(1274959005);
        this.factorButton.Click += new System.EventHandler(this.FactorButton_Click);
        // 
        // offsetButton
        // 
        this.offsetButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.offsetButton.Size = new System.Drawing.Size(28, 28);
        this.offsetButton.ToolTipText = LookupTables202.cixp(1271400297);
        this.offsetButton.Click += new System.EventHandler(this.OffsetButton_Click);
        // 
        // separator3
        // 
        this.separator3.Size = new System.Drawing.Size(6, 31);
        // 
        // undoButton
        // 
        this.undoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.undoButton.Size = new System.Drawing.Size(28, 28);
        this.undoButton.ToolTipText = LookupTables202.cixp(740504160);
        this.undoButton.Click += new System.EventHandler(this.UndoButton_Click);
        // 
        // separator4
        // 
        this.separator4.Size = new System.Drawing.Size(6, 31);
        // 
        // copyButton
        // 
        this.copyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.copyButton.Size = new System.Drawing.Size(28, 28);
        this.copyButton.ToolTipText = LookupTables202.cixp(246544280);
        this.copyButton.Click += new System.EventHandler(this.Copy_Click);
        // 
        // pasteButton
        // 
        this.pasteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.pasteButton.Size = new System.Drawing.Size(28, 28);
        this.pasteButton.ToolTipText = LookupTables202.cixp(1371024567);
        this.pasteButton.Click += new System.EventHandler(this.Paste_Click);
        // 
        // separator5
        // 
        this.separator5.Size = new System.Drawing.Size(6, 31);
        // 
        // setButton
        // 
        this.setButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.setButton.Size = new System.Drawing.Size(28, 28);
        this.setButton.ToolTipText = LookupTables202.cixp(1564940265);
        this.setButton.Click += new System.EventHandler(this.SetButton_Click);
        // 
        // addButton
        // 
        this.addButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.addButton.Size = new System.Drawing.Size(28, 28);
        this.addButton.ToolTipText = LookupTables202.cixp(422878571);
        this.addButton.Click += new System.EventHandler(this.AddButton_Click);
        // 
        // multiplyButton
        // 
        this.multiplyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.multiplyButton.Size = new System.Drawing.Size(28, 28);
        this.multiplyButton.ToolTipText = LookupTables202.cixp(728207360);
        this.multiplyButton.Click += new System.EventHandler(this.MultiplyButton_Click);
        // 
        // valueTextBox
        // 
        this.valueTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.valueTextBox.Size = new System.Drawing.Size(70, 31);
        // 
        // unitsLabel
        // 
        this.unitsLabel.LinkColor = System.Drawing.Color.FromArgb(0, 0, 255);
        this.unitsLabel.Size = new System.Drawing.Size(29, 28);
        this.unitsLabel.Text = LookupTables202.cixp(1294569880);
        // 
        // DataEditorForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(784, 411);
        this.Controls.Add(this.splitContainer);
        this.Controls.Add(this.editToolStrip);
        this.Controls.Add(this.mainToolStrip);
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(697, 225);
        this.splitContainer.Panel1.ResumeLayout(false);
        this.splitContainer.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
        this.splitContainer.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
        this.gridContextMenu.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.watermarkBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
        this.editToolStrip.ResumeLayout(false);
        this.editToolStrip.PerformLayout();
        this.mainToolStrip.ResumeLayout(false);
        this.mainToolStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private readonly struct IndexedValue // Value of a cell before a change
    {
        /// <summary>
        /// Index is the column. Value is the stored value, not an offset, because undo passes it to
        /// SetValue without conversion.
        /// </summary>
        public readonly int Index;
        public readonly double Value;

        public IndexedValue(int index, double value)
        {
            Index = index;
            Value = value;
        }
    }
}
