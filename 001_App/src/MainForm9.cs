/*
 * Window that edits a grid of numeric table values for a report template, backed by a
 * TableOperation and state kept for each channel. The constructor checks its inputs, sets up the
 * operation and scales toolbar and menu icons to the display. OnLoad then finds stored resource
 * handles by the template's name and starts the refresh timer if one of them holds data. Plus and
 * minus keys change every selected cell by a step that is the larger of the display precision and
 * the channel's resolution. Closing detaches the chart listeners, and the timer stops once the
 * form has closed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;

internal sealed partial class MainForm9 : BaseForm
{
	/// <summary>
	/// Each status colour picks its darker variant once, when the type loads, from the dark-mode
	/// setting; changing the mode later leaves these values as they are.
	/// </summary>
	private static readonly Color GoodColor = Application.IsDarkModeEnabled ? Color.FromArgb(255, 0, 100, 0) : Color.FromArgb(255, 0, 255, 0);

	private static readonly Color WarningColor = Application.IsDarkModeEnabled ? Color.FromArgb(255, 128, 128, 0) : Color.FromArgb(255, 255, 255, 0);

	private static readonly Color AlertColor = Application.IsDarkModeEnabled ? Color.FromArgb(255, 160, 90, 0) : Color.FromArgb(255, 255, 165, 0);

	private static readonly TimeSpan RefreshInterval = TimeSpan.FromSeconds(1L);

	/// <summary>
	/// Shared by all instances: resource handles kept in a file under the data folder, looked up by
	/// template name in OnLoad.
	/// </summary>
	private static readonly ItemCollection4<ResourceHandle> HandleStore = new NamedStore<ResourceHandle>(CompressionMethodInfo.Code128, new StateTransformer(), Path.Combine(TimerResolution.GetDataFolder(), ResourceStrings.Get(75648649)));

	private readonly ReportTemplate _template;

	private readonly AppService _appService;

	private readonly ILogger _logger;

	private readonly TableOperation _operation;

	/// <summary>
	/// Created stopped, started by OnLoad and stopped in OnFormClosed; its callback runs on a
	/// thread-pool thread, not the UI thread.
	/// </summary>
	private readonly System.Threading.Timer _refreshTimer;

	private readonly List<ResourceHandle> _handles = new List<ResourceHandle>();

	/// <summary>
	/// The first loaded handle with non-zero rows and columns and at least one entry; it stays null
	/// when no handle qualifies, and then the timer never starts.
	/// </summary>
	private ResourceHandle _activeHandle;

	private bool _closing;

	private double _pendingValue;

	/// <summary>
	/// True only while a plus or minus key applies its step to a batch of cells in ProcessCmdKey.
	/// </summary>
	private bool _bulkEditing;

	private ErrorCode _lastError;

	private ErrorCode _previousError;

	private ExtraData _axisData;

	private ExtraData _valueData;

	private ActionItem _xAxis;

	private ActionItem _yAxis;

	private DisplayMode _displayMode;

	private byte _channelId;

	private bool _channelsReady;

	private double _opacity = 0.70821;

	/// <summary>
	/// Starts true and is cleared only in the constructor, when the template code's prefix value is
	/// 6.
	/// </summary>
	private bool _editingAllowed = true;

	/// <summary>
	/// Keyed by channel id. ProcessCmdKey reads the active channel's entry through the indexer, so
	/// the active id must be present before stepping, or the lookup throws KeyNotFoundException.
	/// </summary>
	private readonly Dictionary<byte, ChannelState> _channels = new Dictionary<byte, ChannelState>();

	private readonly ConcurrentQueue<byte> _pendingChannels = new ConcurrentQueue<byte>();

	private readonly object _syncRoot = new object();

	/// <summary>
	/// -1 means no cell is remembered. A plus or minus key with nothing selected changes this cell
	/// only when both indexes are set.
	/// </summary>
	private int _lastColumn = -1;

	private int _lastRow = -1;

	private bool _suppressEvents;

	private IContainer components;

	private PictureBox pictureBox1;

	private ToolStrip mainToolStrip;

	private ToolStripButton toolButton1;

	private ToolStripButton toolButton2;

	private ToolStripButton toolButton3;

	private ToolStripButton toolButton4;

	private ToolStripButton toolButton5;

	private ToolStripButton toolButton6;

	private ToolStripButton toolButton7;

	private ToolStripSeparator toolSeparator1;

	private ToolStripButton toolButton8;

	private ToolStripSeparator toolSeparator2;

	private ToolStripButton toolButton9;

	private ToolStripButton toolButton10;

	private ToolStripSeparator toolSeparator3;

	private ToolStripButton toolButton11;

	private ToolStripButton toolButton12;

	private ToolStripButton toolButton13;

	private ToolStripTextBox toolTextBox;

	private ToolStripLabel toolLabel;

	private ContextMenuStrip gridContextMenu;

	private ToolStripMenuItem menuItem1;

	private ToolStripMenuItem menuItem2;

	private ToolStripMenuItem menuItem3;

	private ToolStripMenuItem menuItem4;

	private ToolStripMenuItem menuItem5;

	private ToolStripMenuItem menuItem6;

	private ToolStripMenuItem menuItem7;

	private ToolStripMenuItem menuItem8;

	private ToolStripMenuItem menuItem9;

	private ToolStripSeparator menuSeparator1;

	private ToolStripMenuItem menuItem10;

	private ToolStripMenuItem menuItem11;

	private ToolStripSeparator menuSeparator2;

	private ToolStripMenuItem menuItem12;

	private ToolStripSeparator menuSeparator3;

	private ToolStripMenuItem menuItem13;

	private ToolStripMenuItem menuItem14;

	private ToolStripSeparator menuSeparator4;

	private ToolStripMenuItem menuItem15;

	private ToolStripMenuItem menuItem16;

	private ToolStripMenuItem menuItem17;

	private ToolStripSeparator menuSeparator5;

	private ToolStripMenuItem menuItem18;

	private PictureBox pictureBox2;

	private ToolStripSeparator toolSeparator4;

	private ToolStripSeparator toolSeparator5;

	private ToolStripButton toolButton14;

	private ToolStripButton toolButton15;

	private ToolStripButton toolButton16;

	private ToolStripButton toolButton17;

	private StatusStrip statusStrip;

	private ToolStripStatusLabel statusLabel;

	private ToolStripProgressBar statusProgressBar;

	private DataGridView valueGrid;

	private System.Windows.Forms.Timer editTimer;

	private ToolStrip sideToolStrip;

	private ToolStripButton sideButton1;

	private ToolStripButton sideButton2;

	private ToolStripButton sideButton3;

	private ToolStripButton sideButton4;

	private ToolStripButton sideButton5;

	private ToolStripButton sideButton6;

	private ToolStripButton sideButton7;

	private ToolStripButton sideButton8;

	public MainForm9(ReportTemplate template, AppService appService, ILogger logger)
	{
		_originalValues = new List<Quantity>();
		_pendingValues = new List<Quantity>();
		// Template and appService are required; the logger is not checked and is handed on as it
		// is.
		if (template == null || appService == null)
		{
			throw new ArgumentNullException();
		}
		_template = template;
		_appService = appService;
		_logger = logger;
		// The operation gets its service, logger, source and layout before any control exists.
		_operation = new TableOperation();
		_operation.SetHostContext(appService);
		_operation.SetLogger(logger);
		_operation.SetSource(template.GetSource());
		_operation.SetLayout(template.GetLayout());
		// A due time of Timeout.Infinite keeps the callback from firing until OnLoad calls Change.
		_refreshTimer = new System.Threading.Timer(OnRefreshTimer, null, Timeout.Infinite, 0);
		// Must run before the icon and layout setup below, which uses the controls it creates.
		InitializeComponent();
		Icon = IconFactory.Create(new IconSource(ResourceStrings.Get(1533650988), ResourceStrings.Get(1881763412)));
		ItemTagTable.Apply(this);
		// A single size, 24 scaled by the form's DeviceDpi, is used for both toolstrips so their
		// buttons match.
		int iconSize = DpiScaler.Scale(24, DeviceDpi);
		// Layout is suspended while images and the scaling size change, so the strip lays out
		// once, at ResumeLayout.
		mainToolStrip.SuspendLayout();
		mainToolStrip.ImageScalingSize = new Size(iconSize, iconSize);
		toolButton5.Image = IconFactory.Create(new IconSource(ResourceStrings.Get(498993298), null), iconSize);
		toolButton6.Image = IconFactory.Create(new IconSource(ResourceStrings.Get(67488415), null), iconSize);
		toolButton7.Image = IconFactory.Create(new IconSource(ResourceStrings.Get(1193577689), null), iconSize);
		toolButton8.Image = IconFactory.Create(IconDescriptors.Descriptor18, iconSize);
		toolButton9.Image = IconFactory.Create(IconDescriptors.Descriptor21, iconSize);
		toolButton10.Image = IconFactory.Create(IconDescriptors.Descriptor22, iconSize);
		toolButton11.Image = IconFactory.Create(new IconSource(ResourceStrings.Get(250696480), null), iconSize);
		toolButton12.Image = IconFactory.Create(new IconSource(ResourceStrings.Get(834287653), null), iconSize);
		toolButton13.Image = IconFactory.Create(new IconSource(ResourceStrings.Get(28828024), null), iconSize);
		mainToolStrip.ResumeLayout();
		sideToolStrip.SuspendLayout();
		sideToolStrip.ImageScalingSize = new Size(iconSize, iconSize);
		sideButton1.Image = IconFactory.Create(new IconSource(ResourceStrings.Get(1078586741), null), iconSize);
		// Adds 25 logical units of space, converted to device pixels, to the left of this button;
		// sideButton3 gets the same.
		sideButton1.Margin = MarginHelper.AddLeft(sideButton1.Margin, LogicalToDeviceUnits(25));
		sideButton2.Image = IconFactory.Create(new IconSource(ResourceStrings.Get(2031022398), null), iconSize);
		sideButton3.Image = IconFactory.Create(new IconSource(ResourceStrings.Get(1720939740), null), iconSize);
		sideButton3.Margin = MarginHelper.AddLeft(sideButton3.Margin, LogicalToDeviceUnits(25));
		sideButton4.Image = IconFactory.Create(new IconSource(ResourceStrings.Get(1884382263), null), iconSize);
		sideButton5.Image = IconFactory.Create(new IconSource(ResourceStrings.Get(1402564120), null), iconSize);
		sideButton6.Image = IconFactory.Create(new IconSource(ResourceStrings.Get(1304278277), null), iconSize);
		sideButton7.Image = IconFactory.Create(new IconSource(ResourceStrings.Get(1034628001), null), iconSize);
		sideButton8.Image = IconFactory.Create(new IconSource(ResourceStrings.Get(1882296920), null), iconSize);
		sideToolStrip.ResumeLayout();
		// Menu icons use the context menu's own scaling width, not the toolbar size.
		int menuIconSize = gridContextMenu.ImageScalingSize.Width;
		menuItem1.Image = IconFactory.Create(IconDescriptors.Descriptor21, menuIconSize);
		menuItem3.Image = IconFactory.Create(IconDescriptors.Descriptor22, menuIconSize);
		menuItem10.Image = IconFactory.Create(IconDescriptors.Descriptor18, menuIconSize);
		if (Application.IsDarkModeEnabled)
		{
			toolLabel.LinkColor = Color.FromArgb(110, 200, 110);
		}
		statusProgressBar.Size = new Size(statusProgressBar.Width, LogicalToDeviceUnits(16));
		// Sets a non-public instance property of the grid, named by a resource string, to true
		// through reflection. If the lookup finds no such property, the SetValue call throws
		// NullReferenceException.
		typeof(DataGridView).GetProperty(ResourceStrings.Get(189707291), BindingFlags.Instance | BindingFlags.NonPublic).SetValue(valueGrid, true, null);
		valueGrid.Font = new Font(ResourceStrings.Get(1545430277), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		toolLabel.Text = string.Empty;
		// _editingAllowed is cleared when the template code's prefix value is 6.
		FormattableCode code = new FormattableCode(template.GetCode());
		if (code.GetPrefix().GetValue() == 6)
		{
			_editingAllowed = false;
		}
	}

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		// Collects every stored handle whose name matches the template's name.
		foreach (ResourceHandle handle in HandleStore.FindByName(_template.GetName()))
		{
			_handles.Add(handle);
		}
		if (_handles.Count > 0)
		{
			// The active handle is picked in stored order, before the sort, so CompareHandles has
			// no say in which handle is chosen.
			foreach (ResourceHandle handle in _handles)
			{
				if (handle.RowCount != 0 && handle.ColumnCount != 0 && handle.Entries.Count > 0)
				{
					_activeHandle = handle;
					break;
				}
			}
			_handles.Sort(CompareHandles);
			if (_activeHandle != null)
			{
				// A due time of 0 fires the callback at once, and the period of 10 ms repeats it
				// from then on.
				_refreshTimer.Change(0, 10);
			}
		}
	}

	protected override void OnFormClosing(FormClosingEventArgs e)
	{
		// The flag is raised before any listener is removed and before the base closing logic
		// runs.
		_closing = true;
		// When there is no current chart host, no listeners are removed.
		if (ChartHost.Current != null)
		{
			foreach (ChartData chart in ChartHost.Current.Charts.Items)
			{
				chart.RemoveListener(OnChartValue);
			}
		}
		base.OnFormClosing(e);
	}

	protected override void OnFormClosed(FormClosedEventArgs e)
	{
		// Setting the due time to Timeout.Infinite stops further callbacks; a callback that is
		// already running may still finish.
		_refreshTimer.Change(Timeout.Infinite, 0);
		base.OnFormClosed(e);
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		// Keys are intercepted only while the grid is editable; otherwise everything goes to the
		// base handling.
		if (!valueGrid.ReadOnly)
		{
			// Plus and minus are handled from both the main keyboard and the numeric keypad.
			if (keyData == Keys.Oemplus || keyData == Keys.Add || keyData == Keys.OemMinus || keyData == Keys.Subtract)
			{
				// The step is one unit in the value's last decimal place, raised to the channel's
				// resolution (converted to the value's unit) when that is coarser. For example, 2
				// decimal places give 0.01, and a resolution of 0.05 in that unit raises the step
				// to 0.05; 0 decimal places keep the step at 1.
				double step = 1d;
				if (_valueData.DecimalPlaces > 0)
				{
					step = 1d / Math.Pow(10d, _valueData.DecimalPlaces);
				}
				if (step < _channels[GetActiveChannel()].Source.GetResolution().ConvertTo(_valueData.GetUnit()))
				{
					step = _channels[GetActiveChannel()].Source.GetResolution().ConvertTo(_valueData.GetUnit());
				}
				if (keyData == Keys.OemMinus || keyData == Keys.Subtract)
				{
					step *= -1d;
				}
				// The flag brackets the whole batch of SetCellValue calls, and editTimer is
				// started once, after the batch.
				_bulkEditing = true;
				if (valueGrid.SelectedCells.Count == 0)
				{
					// With nothing selected, only the last remembered cell is changed, and only
					// when both of its indexes are set.
					if (_lastColumn != -1 && _lastRow != -1)
					{
						// The cell value is unboxed as a double, so a cell holding any other type
						// throws InvalidCastException.
						SetCellValue(_lastColumn, _lastRow, (double)valueGrid[_lastColumn, _lastRow].Value + step, true, double.NaN);
					}
				}
				else
				{
					// Each selected cell is stepped from its own current value, so different
					// values keep their differences.
					foreach (DataGridViewCell cell in valueGrid.SelectedCells)
					{
						double value = (double)cell.Value;
						SetCellValue(cell.ColumnIndex, cell.RowIndex, value + step, true, double.NaN);
					}
				}
				_bulkEditing = false;
				editTimer.Start();
				// Returning true marks the key as handled, so the grid does not process it as
				// well.
				return true;
			}
			// The first press cancels a cell edit in progress and keeps the selection; a press
			// outside edit mode clears the selection.
			if (keyData == Keys.Escape)
			{
				if (valueGrid.IsCurrentCellInEditMode)
				{
					// CancelEdit restores the cell's previous value before EndEdit leaves edit
					// mode.
					valueGrid.CancelEdit();
					valueGrid.EndEdit();
				}
				else
				{
					valueGrid.ClearSelection();
				}
				return true;
			}
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}

	protected override void Dispose(bool disposing)
	{
		// Designer components are freed only on an explicit dispose; the base class handles the
		// rest.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Immutable pair of a grid point and a numeric item; ChannelState.History keeps lists of these
	/// per timestamp.
	/// </summary>
	private readonly struct CellHit
	{
		public readonly Point Location;

		public readonly NumericItem Value;

		public CellHit(Point location, NumericItem value)
		{
			Location = location;
			Value = value;
		}
	}

	/// <summary>
	/// Inclusive rectangle of cells: each count adds one because both ends are included. For
	/// example, columns 2 to 4 give ColumnCount 3, and a single cell gives counts of 1 with
	/// IsSingleCell true. If a start index is past its end, the counts come out zero or negative.
	/// </summary>
	private readonly struct SelectionRange
	{
		public readonly int StartColumn;

		public readonly int StartRow;

		public readonly int EndColumn;

		public readonly int EndRow;

		public readonly int ColumnCount;

		public readonly int RowCount;

		public readonly bool IsSingleCell;

		public SelectionRange(int startColumn, int startRow, int endColumn, int endRow)
		{
			StartColumn = startColumn;
			StartRow = startRow;
			EndColumn = endColumn;
			EndRow = endRow;
			ColumnCount = endColumn - startColumn + 1;
			RowCount = endRow - startRow + 1;
			IsSingleCell = startColumn == endColumn && startRow == endRow;
		}
	}

	/// <summary>
	/// State for one channel: its operation source, primary and secondary float readers, and an
	/// active flag. SyncLock is a lock for this channel alone, separate from the form's _syncRoot.
	/// </summary>
	private sealed class ChannelState
	{
		public OperationBase Source;

		public FloatReader Primary;

		public bool IsActive;

		public readonly object SyncLock = new object();

		public FloatReader Secondary;

		/// <summary>
		/// Each entry pairs a timestamp with the cell hits recorded at that time.
		/// </summary>
		public readonly List<Tuple<DateTime, List<CellHit>>> History = new List<Tuple<DateTime, List<CellHit>>>();
	}
}
