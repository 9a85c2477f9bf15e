using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;
using ns35;
using ns49;

namespace ns60
{
	/// <summary>
	/// The value-row editor's part (ns35.Form18): one row of values in a grid over a line chart,
	/// shown as values, as the difference from the comparison (the start values where there is
	/// none) or as that difference in percent; steps on the selection, smoothing, reset, and
	/// pages of 16 columns.
	/// </summary>
	internal static partial class EditorUtilities
	{
		private const int SeriesPageColumns = 16;

		internal static void InitializeSeriesEditor(Form18 form)
		{
			form.components = new System.ComponentModel.Container();
			form.mainSplitter = new SplitContainer();
			form.grid = new C1FlexGrid();
			form.captionBox = new PictureBox();
			form.chart = new C1Chart();
			form.mainToolStrip = new ToolStrip();
			form.mainSeparator0 = new ToolStripSeparator();
			form.fillButton = NewToolButton("<", form.OnPreviousClicked);
			form.clearButton = NewToolButton(">", form.OnNextClicked);
			form.insertButton = NewToolButton("Insert", null);
			form.removeButton = NewToolButton("Remove", null);
			form.modeToolStrip = new ToolStrip();
			form.newButton = NewToolButton("New", form.OnPlannedFeatureOneClick);
			form.openButton = NewToolButton("Open", form.OnPlannedFeatureTwoClick);
			form.saveButton = NewToolButton("Save", form.OnPlannedFeatureTwoClick);
			form.toolSeparator1 = new ToolStripSeparator();
			form.toolSeparator2 = new ToolStripSeparator();
			form.toolSeparator3 = new ToolStripSeparator();
			form.undoButton = NewToolButton("Undo", form.OnUndoClicked);
			form.toolSeparator4 = new ToolStripSeparator();
			form.printButton = NewToolButton("Print", form.OnPrintClicked);
			form.incrementButton = NewToolButton("+", form.OnViewOneClicked);
			form.toolSeparator5 = new ToolStripSeparator();
			form.decrementButton = NewToolButton("-", form.OnViewTwoClicked);
			form.smoothButton = NewToolButton("Smooth", form.OnViewThreeClicked);
			form.resetButton = NewToolButton("Reset", form.OnResetClicked);
			form.stepTextBox = new ToolStripTextBox();
			form.statusLabel = new ToolStripLabel();
			form.absoluteModeButton = NewToolButton("Values", form.OnAbsoluteModeClicked);
			form.differenceModeButton = NewToolButton("Difference", form.OnDifferenceModeClicked);
			form.percentModeButton = NewToolButton("Percent", form.OnPercentModeClicked);
			form.gridContextMenu = new ContextMenuStrip(form.components);
			form.copyMenuItem = new ToolStripMenuItem("Copy", null, form.OnCopySelection);
			form.pasteMenuItem = new ToolStripMenuItem("Paste");
			form.menuSeparator = new ToolStripSeparator();
			form.undoMenuItem = new ToolStripMenuItem("Undo", null, form.UndoAndRefresh);
			form.revertMenuItem = new ToolStripMenuItem("Revert", null, form.OnResetClicked);
			form.SuspendLayout();
			form.absoluteModeButton.Checked = true;
			form.undoButton.Enabled = false;
			form.stepTextBox.Text = "1";
			form.mainToolStrip.Items.AddRange(new ToolStripItem[] { form.fillButton, form.clearButton, form.mainSeparator0, form.insertButton, form.removeButton });
			form.modeToolStrip.Items.AddRange(new ToolStripItem[]
			{
				form.newButton, form.openButton, form.saveButton, form.toolSeparator1, form.undoButton, form.printButton, form.toolSeparator2,
				form.absoluteModeButton, form.differenceModeButton, form.percentModeButton, form.toolSeparator3, form.incrementButton,
				form.decrementButton, form.stepTextBox, form.toolSeparator4, form.smoothButton, form.resetButton, form.toolSeparator5, form.statusLabel
			});
			form.gridContextMenu.Items.AddRange(new ToolStripItem[] { form.copyMenuItem, form.pasteMenuItem, form.menuSeparator, form.undoMenuItem, form.revertMenuItem });
			form.gridContextMenu.Opening += form.OnContextMenuOpening;
			form.grid.ContextMenuStrip = form.gridContextMenu;
			form.grid.Dock = DockStyle.Fill;
			form.grid.Rows.Fixed = 0;
			form.grid.Cols.Fixed = 0;
			form.grid.SelChange += form.OnSelectionChanged;
			form.grid.MouseUp += form.OnGridMouseReleased;
			form.grid.StartEdit += form.OnCellEntered;
			form.captionBox.Dock = DockStyle.Top;
			form.captionBox.Height = 22;
			form.captionBox.Paint += form.OnCaptionPaint;
			form.Resize += form.OnRedrawRequested;
			form.chart.Dock = DockStyle.Fill;
			form.chart.Paint += (sender, e) => DrawSeries(form, e.Graphics);
			form.mainSplitter.Dock = DockStyle.Fill;
			form.mainSplitter.Orientation = Orientation.Horizontal;
			form.mainSplitter.Panel1.Controls.Add(form.grid);
			form.mainSplitter.Panel2.Controls.Add(form.chart);
			form.mainSplitter.Panel2.Controls.Add(form.captionBox);
			form.mainToolStrip.Dock = DockStyle.Bottom;
			form.Controls.Add(form.mainSplitter);
			form.Controls.Add(form.mainToolStrip);
			form.Controls.Add(form.modeToolStrip);
			form.ClientSize = new Size(760, 360);
			form.ShowIcon = false;
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		/// <summary>
		/// The value of the row as the mode shows it.
		/// </summary>
		private static double SeriesShown(Form18 form, int index)
		{
			double current = form.currentValues[index];
			if (form.editMode != EditMode.const_2 && form.editMode != EditMode.const_3)
			{
				return current;
			}
			double reference = form.referenceValues != null ? form.referenceValues[index] : form.baseValues[index];
			if (form.editMode == EditMode.const_2)
			{
				return current - reference;
			}
			return reference == 0.0 ? 0.0 : (current - reference) / reference * 100.0;
		}

		/// <summary>
		/// Fills the grid's row from the values in the form's mode, then redraws the chart.
		/// </summary>
		internal static void FillSeriesGrid(Form18 form)
		{
			form.isLoading = true;
			form.grid.BeginUpdate();
			form.grid.Rows.Count = 1;
			form.grid.Cols.Count = form.currentValues.Length;
			for (int i = 0; i < form.currentValues.Length; i++)
			{
				form.grid[0, i] = Math.Round(SeriesShown(form, i), 4);
			}
			form.grid.EndUpdate();
			form.isLoading = false;
			form.chart.Invalidate();
		}

		/// <summary>
		/// Lets the grid take edits only where the mode shows the values themselves.
		/// </summary>
		internal static void UpdateSeriesGridEditing(Form18 form)
		{
			form.grid.AllowEditing = form.editMode != EditMode.const_2 && form.editMode != EditMode.const_3;
		}

		internal static void UpdateSeriesUndoState(Form18 form)
		{
			form.undoButton.Enabled = form.undoStack.Count != 0;
			form.chart.Invalidate();
		}

		internal static void RefreshSeriesEditor(Form18 form)
		{
			FillSeriesGrid(form);
			UpdateSeriesGridEditing(form);
			UpdateSeriesUndoState(form);
		}

		/// <summary>
		/// On the selected columns: 1 adds the step, 2 takes it off (in percent mode: lowers each
		/// value by the step in percent), 3 smooths each inner value to the mean of its
		/// neighbours. One undo group holds the whole change.
		/// </summary>
		internal static void ApplySeriesOperation(int operation, Form18 form)
		{
			double step;
			if (!double.TryParse(form.stepTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out step))
			{
				return;
			}
			int first = Math.Min(form.grid.Selection.c1, form.grid.Selection.c2);
			int last = Math.Min(Math.Max(form.grid.Selection.c1, form.grid.Selection.c2), form.currentValues.Length - 1);
			double[] before = (double[])form.currentValues.Clone();
			List<Form18.UndoEntry> group = new List<Form18.UndoEntry>();
			for (int i = Math.Max(first, 0); i <= last; i++)
			{
				double value = before[i];
				if (operation == 1)
				{
					value += step;
				}
				else if (operation == 2)
				{
					value = form.editMode == EditMode.const_3 ? value * (1.0 - step / 100.0) : value - step;
				}
				else if (i > 0 && i < before.Length - 1)
				{
					value = (before[i - 1] + before[i] + before[i + 1]) / 3.0;
				}
				group.Add(new Form18.UndoEntry(i, before[i]));
				form.currentValues[i] = value;
			}
			if (group.Count != 0)
			{
				form.undoStack.Add(Tuple.Create(DateTime.Now, group));
			}
			RefreshSeriesEditor(form);
		}

		/// <summary>
		/// Turns to the page of columns; a page before the first or past the last is ignored.
		/// </summary>
		internal static void SetSeriesPage(Form18 form, int page)
		{
			if (page >= 0 && page * SeriesPageColumns < form.currentValues.Length)
			{
				form.pageIndex = (byte)page;
			}
		}

		/// <summary>
		/// Selects the page's columns.
		/// </summary>
		internal static void SelectSeriesPage(Form18 form)
		{
			int first = form.pageIndex * SeriesPageColumns;
			form.grid.Select(0, first, 0, Math.Min(first + SeriesPageColumns, form.currentValues.Length) - 1);
		}

		/// <summary>
		/// Puts back the values the window opened with, as one undo group.
		/// </summary>
		internal static void RevertSeriesValues(Form18 form)
		{
			List<Form18.UndoEntry> group = new List<Form18.UndoEntry>();
			for (int i = 0; i < form.currentValues.Length; i++)
			{
				if (form.currentValues[i] != form.savedValues[i])
				{
					group.Add(new Form18.UndoEntry(i, form.currentValues[i]));
					form.currentValues[i] = form.savedValues[i];
				}
			}
			if (group.Count != 0)
			{
				form.undoStack.Add(Tuple.Create(DateTime.Now, group));
			}
		}

		/// <summary>
		/// The chart: the row as the mode shows it, as a line over the columns.
		/// </summary>
		private static void DrawSeries(Form18 form, Graphics graphics)
		{
			int count = form.currentValues == null ? 0 : form.currentValues.Length;
			if (count < 2)
			{
				return;
			}
			double min = double.MaxValue;
			double max = double.MinValue;
			for (int i = 0; i < count; i++)
			{
				min = Math.Min(min, SeriesShown(form, i));
				max = Math.Max(max, SeriesShown(form, i));
			}
			double span = max > min ? max - min : 1.0;
			Rectangle area = Rectangle.Inflate(form.chart.ClientRectangle, -8, -8);
			PointF[] points = new PointF[count];
			for (int i = 0; i < count; i++)
			{
				points[i] = new PointF(area.Left + area.Width * i / (float)(count - 1), (float)(area.Bottom - area.Height * (SeriesShown(form, i) - min) / span));
			}
			graphics.DrawLines(Pens.Blue, points);
		}
	}
}
