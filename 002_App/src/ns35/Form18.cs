/*
 * Edits one numeric series laid out across the columns of a grid beside a chart, using shared
 * editor helpers for filling, refreshing, paging and reverting. It holds four arrays: the values
 * given on entry, the live array being edited, a copy of that array taken at construction, and
 * optional comparison values. Three display modes decide which tools and paste are allowed.
 * Changes are kept as timestamped groups of index/value pairs on undoStack, and undo writes back
 * the newest group and pops it. Pending flags let selection and chart events run a deferred
 * refresh once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using App.Vehicles;
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;
using ns60;
using ns11;
using ns49;
namespace ns35
{
	internal sealed partial class Form18 : Form
	{
		/// <summary>
		/// One recorded value: the series index and the value to restore there when its group is
		/// undone.
		/// </summary>
		internal struct UndoEntry
		{
			public readonly int Row;

			public readonly double Value;

			public UndoEntry(int row, double value)
			{
				this.Row = row;
				this.Value = value;
			}
		}
        /// <summary>
        /// The colours, the refresh interval and the marker pen are static, so every open editor
        /// shares one instance of each.
        /// </summary>
        private static readonly Color greenColor = Color.FromArgb(255, 0, 255, 0);
        private static readonly Color yellowColor = Color.FromArgb(255, 255, 255, 0);
        private static readonly Color orangeColor = Color.FromArgb(255, 255, 165, 0);
        private static readonly Color lightBlueColor = Color.FromArgb(255, 220, 220, 255);
        private static readonly Color blueColor = Color.FromArgb(255, 140, 140, 255);
        private static readonly Color lightRedColor = Color.FromArgb(255, 255, 220, 220);
        private static readonly Color redColor = Color.FromArgb(255, 255, 100, 100);
        private static readonly TimeSpan refreshInterval = TimeSpan.FromSeconds(1);
        private static readonly Pen markerPen = new Pen(Color.Red, 2f);

        private readonly string captionText;

		/// <summary>
		/// The array passed as initialValues. The context menu compares it with currentValues to
		/// decide whether revert is available.
		/// </summary>
		internal readonly double[] baseValues;

		/// <summary>
		/// The caller's own array, not a copy, so changes made through it are visible to the
		/// caller. savedValues is the element-by-element copy made in the constructor.
		/// </summary>
		public readonly double[] currentValues;

		internal readonly double[] savedValues;

		private readonly SeriesInfo seriesInfo;

		internal EditMode editMode;

		internal readonly double[] referenceValues;

		internal bool isLoading;

		internal SeriesInfo selectedSeries;

		internal double threshold;

		internal byte pageIndex;

		/// <summary>
		/// Each entry is one undoable step: the time it was recorded and every value it changed.
		/// The newest step is last.
		/// </summary>
		internal readonly List<Tuple<DateTime, List<UndoEntry>>> undoStack = new List<Tuple<DateTime, List<UndoEntry>>>();

		private readonly Dictionary<int, CellStyle> cellStyles = new Dictionary<int, CellStyle>();

		/// <summary>
		/// When set, OnSelectionChanged runs one editor refresh and clears it.
		/// </summary>
		private bool refreshPending;

		private Point enteredCell;

		/// <summary>
		/// (-1, -1) marks that no cell is being dragged; the mouse-up handler resets it to this
		/// value.
		/// </summary>
		private Point dragCell = new Point(-1, -1);

		private double enteredValue;

		private bool isDragging;

		private double dragStartValue;

		private double dragValue;

		private double dragScale;

		private int dragStartX;

		private int dragStartY;

		private Point dragOrigin;

		private bool chartRefreshPending;

		internal IContainer components;

		internal SplitContainer mainSplitter;

		internal C1FlexGrid grid;

		internal PictureBox captionBox;

		internal C1Chart chart;

		internal ToolStrip mainToolStrip;

		internal ToolStripSeparator mainSeparator0;

		internal ToolStripButton fillButton;

		internal ToolStripButton clearButton;

		internal ToolStripButton insertButton;

		internal ToolStripButton removeButton;

		internal ToolStrip modeToolStrip;

		internal ToolStripButton newButton;

		internal ToolStripButton openButton;

		internal ToolStripButton saveButton;

		internal ToolStripSeparator toolSeparator1;

		internal ToolStripSeparator toolSeparator2;

		internal ToolStripSeparator toolSeparator3;

		internal ToolStripButton undoButton;

		internal ToolStripSeparator toolSeparator4;

		internal ToolStripButton printButton;

		internal ToolStripButton incrementButton;

		internal ToolStripSeparator toolSeparator5;

		internal ToolStripButton decrementButton;

		internal ToolStripButton smoothButton;

		internal ToolStripButton resetButton;

		internal ToolStripTextBox stepTextBox;

		internal ToolStripLabel statusLabel;

		internal ToolStripButton percentModeButton;

		internal ToolStripButton differenceModeButton;

		internal ToolStripButton absoluteModeButton;

		internal ContextMenuStrip gridContextMenu;

		internal ToolStripMenuItem copyMenuItem;

		internal ToolStripMenuItem pasteMenuItem;

		internal ToolStripSeparator menuSeparator;

		internal ToolStripMenuItem undoMenuItem;

		internal ToolStripMenuItem revertMenuItem;

		public Form18()
		{
			EditorUtilities.InitializeSeriesEditor(this);
		}

		/// <summary>
		/// Chaining to this() runs InitializeSeriesEditor first, so controls such as statusLabel
		/// exist before they are used below. A null values array throws ArgumentNullException,
		/// while initialValues and comparisonValues are stored as given.
		/// </summary>
		public Form18(string title, string caption, double[] initialValues, double[] values, SeriesInfo series, IAxisValue axis, EditMode mode, double[] comparisonValues) : this()
		{
			if (values == null)
			{
				throw new ArgumentNullException();
			}
			this.captionText = caption;
			this.baseValues = initialValues;
			this.currentValues = values;
			this.savedValues = new double[values.Length];
			for (int i = 0; i < values.Length; i++)
			{
				this.savedValues[i] = values[i];
			}
			this.seriesInfo = series;
			this.editMode = mode;
			this.referenceValues = comparisonValues;
			this.Text = title;
			// axis is dereferenced here, so it must not be null.
			this.statusLabel.Text = axis.GetSymbol();
			EditorUtilities.FillSeriesGrid(this);
			EditorUtilities.UpdateSeriesGridEditing(this);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			EditorUtilities.UpdateSeriesUndoState(this);
			// Centres the dialog horizontally over its owner, so Owner must be set. With owner
			// Left 100, owner client width 800 and own width 400, Left becomes 100 + 200 = 300.
			this.Left = this.Owner.Left + (this.Owner.ClientSize.Width - base.ClientSize.Width) / 2;
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Only a bare Escape closes the dialog; with any modifier held, the key goes to
			// default handling.
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				this.Close();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Writes each value of the newest group back with flag false and NaN, then removes that
		/// group, and does nothing on an empty stack. The undo button stays enabled only while
		/// groups remain.
		/// </summary>
		private void UndoLast()
		{
			if (this.undoStack.Count == 0)
			{
				return;
			}
			foreach (UndoEntry current in this.undoStack[this.undoStack.Count - 1].Item2)
			{
				this.WriteValue(current.Row, current.Value, false, double.NaN);
			}
			this.undoStack.RemoveAt(this.undoStack.Count - 1);
			this.undoButton.Enabled = this.undoStack.Count != 0;
			EditorUtilities.RefreshSeriesEditor(this);
		}

		internal void OnPlannedFeatureOneClick(object sender, EventArgs e)
		{
			MessageBox.Show("This feature will be implemented in a future release.");
		}

		internal void OnPlannedFeatureTwoClick(object sender, EventArgs e)
		{
			MessageBox.Show("This feature will be implemented in a future release.");
		}

		internal void OnPrintClicked(object sender, EventArgs e)
		{
			this.grid.PrintGrid("ELDEVO Editor Table", PrintGridFlags.FitToPageWidth | PrintGridFlags.ShowPreviewDialog | PrintGridFlags.ShowPrintDialog, this.Text, "");
		}

		/// <summary>
		/// The three mode handlers keep exactly one mode button checked and refill the grid.
		/// Absolute (const_1) enables increment, decrement, smooth and reset; difference (const_2)
		/// disables all four; percent (const_3) disables only increment.
		/// </summary>
		internal void OnAbsoluteModeClicked(object sender, EventArgs e)
		{
			this.absoluteModeButton.Checked = true;
			this.differenceModeButton.Checked = false;
			this.percentModeButton.Checked = false;
			this.incrementButton.Enabled = true;
			this.decrementButton.Enabled = true;
			this.smoothButton.Enabled = true;
			this.resetButton.Enabled = true;
			this.editMode = EditMode.const_1;
			EditorUtilities.FillSeriesGrid(this);
		}

		internal void OnDifferenceModeClicked(object sender, EventArgs e)
		{
			this.absoluteModeButton.Checked = false;
			this.differenceModeButton.Checked = true;
			this.percentModeButton.Checked = false;
			this.incrementButton.Enabled = false;
			this.decrementButton.Enabled = false;
			this.smoothButton.Enabled = false;
			this.resetButton.Enabled = false;
			this.editMode = EditMode.const_2;
			EditorUtilities.FillSeriesGrid(this);
		}

		internal void OnPercentModeClicked(object sender, EventArgs e)
		{
			this.absoluteModeButton.Checked = false;
			this.differenceModeButton.Checked = false;
			this.percentModeButton.Checked = true;
			this.incrementButton.Enabled = false;
			this.decrementButton.Enabled = true;
			this.smoothButton.Enabled = true;
			this.resetButton.Enabled = true;
			this.editMode = EditMode.const_3;
			EditorUtilities.FillSeriesGrid(this);
		}

		internal void OnUndoClicked(object sender, EventArgs e)
		{
			this.UndoAndRefresh(null, null);
		}

		internal void OnViewOneClicked(object sender, EventArgs e)
		{
			EditorUtilities.ApplySeriesOperation(1, this);
		}

		internal void OnViewTwoClicked(object sender, EventArgs e)
		{
			EditorUtilities.ApplySeriesOperation(2, this);
		}

		internal void OnViewThreeClicked(object sender, EventArgs e)
		{
			EditorUtilities.ApplySeriesOperation(3, this);
		}

		internal void OnPreviousClicked(object sender, EventArgs e)
		{
			// pageIndex is a byte, so the subtraction is done in int, and on page 0 SetSeriesPage
			// receives -1.
			EditorUtilities.SetSeriesPage(this, this.pageIndex - 1);
			EditorUtilities.SelectSeriesPage(this);
			EditorUtilities.UpdateSeriesUndoState(this);
		}

		internal void OnNextClicked(object sender, EventArgs e)
		{
			EditorUtilities.SetSeriesPage(this, this.pageIndex + 1);
			EditorUtilities.SelectSeriesPage(this);
			EditorUtilities.UpdateSeriesUndoState(this);
		}

		internal void OnCaptionPaint(object sender, PaintEventArgs e)
		{
			string text = this.captionText;
			Font font = new Font("Verdana", 12f);
			Size size = e.Graphics.MeasureString(text, font).ToSize();
			// Centres the caption horizontally in captionBox, 1 pixel below its top edge.
			e.Graphics.DrawString(text, font, new SolidBrush(Color.Black), (this.captionBox.Width - size.Width) / 2f, 1f);
		}

		internal void OnRedrawRequested(object sender, EventArgs e)
		{
			this.captionBox.Invalidate();
		}

		internal void OnContextMenuOpening(object sender, CancelEventArgs e)
		{
			// Paste is offered only outside modes const_2 and const_3. Revert is enabled whenever
			// undo is. Otherwise it becomes enabled at the first index where the current value
			// differs from the entry value, which relies on currentValues being at least as long
			// as baseValues.
			this.pasteMenuItem.Enabled = (this.editMode != EditMode.const_2 && this.editMode != EditMode.const_3);
			this.undoMenuItem.Enabled = (this.undoStack.Count > 0);
			this.revertMenuItem.Enabled = this.undoMenuItem.Enabled;
			if (!this.revertMenuItem.Enabled)
			{
				for (int i = 0; i < this.baseValues.Length; i++)
				{
					if (this.baseValues[i] != this.currentValues[i])
					{
						this.revertMenuItem.Enabled = true;
						return;
					}
				}
			}
		}

		internal void OnCopySelection(object sender, EventArgs e)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// Copies row 0 of the selected column range as one tab-separated line. A clipboard
			// failure raised as ExternalException is ignored, and nothing is copied.
			for (int i = this.grid.Selection.c1; i <= this.grid.Selection.c2; i++)
			{
				if (i > this.grid.Selection.c1)
				{
					stringBuilder.Append('\t');
				}
				stringBuilder.Append(this.grid[0, i]);
			}
			try
			{
				Clipboard.SetText(stringBuilder.ToString());
			}
			catch (ExternalException)
			{
			}
		}

		internal void UndoAndRefresh(object sender, EventArgs e)
		{
			// UndoLast already refreshes the editor, so the editor is refreshed twice.
			this.UndoLast();
			EditorUtilities.RefreshSeriesEditor(this);
		}

		internal void OnResetClicked(object sender, EventArgs e)
		{
			EditorUtilities.RevertSeriesValues(this);
			EditorUtilities.RefreshSeriesEditor(this);
		}

		internal void OnSelectionChanged(object sender, EventArgs e)
		{
			// Selection changes raised while isLoading is set are ignored, along with any pending
			// refresh.
			if (this.isLoading)
			{
				return;
			}
			bool flag = false;
			// Insert and remove are allowed only outside const_2 and const_3, and only for a
			// selection of one column or of three or more. Columns 4 to 5 give a span of 1 and
			// disable both; columns 4 to 6 give a span of 2 and enable them.
			if (this.editMode != EditMode.const_2 && this.editMode != EditMode.const_3)
			{
				if (this.grid.Selection.c1 == this.grid.Selection.c2)
				{
					flag = true;
				}
				if (this.grid.Selection.c2 - this.grid.Selection.c1 >= 2)
				{
					flag = true;
				}
			}
			this.insertButton.Enabled = (flag && this.editMode != EditMode.const_2 && this.editMode != EditMode.const_3);
			this.removeButton.Enabled = (flag && this.editMode != EditMode.const_2 && this.editMode != EditMode.const_3);
			if (this.refreshPending)
			{
				this.refreshPending = false;
				EditorUtilities.RefreshSeriesEditor(this);
			}
		}

		internal void OnCellEntered(object sender, RowColEventArgs e)
		{
			this.enteredCell = new Point(e.Row, e.Col);
			// The point holds the row in X and the column in Y. The cell must contain a boxed
			// double, or the cast throws.
			this.enteredValue = (double)this.grid[e.Row, e.Col];
		}

		internal void OnGridMouseReleased(object sender, MouseEventArgs e)
		{
			if (this.isDragging)
			{
				this.isDragging = false;
				// Commits the dragged value with flag true at the drag cell's Y coordinate, clears
				// the drag state, refreshes, then repaints the grid at once via Update.
				this.WriteValue(this.dragCell.Y, this.dragValue, true, double.NaN);
				this.dragCell = new Point(-1, -1);
				EditorUtilities.RefreshSeriesEditor(this);
				this.grid.Update();
			}
		}

		internal void OnChartRefreshed(object sender, EventArgs e)
		{
			this.chartRefreshPending = false;
			this.chart.Invalidate();
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on explicit disposal, before the base form is
			// disposed.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
