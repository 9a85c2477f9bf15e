using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using C1.Win.FlexGrid;

/// <summary>
/// The table editor window's handlers (missing from the tree, written from how the form uses them):
/// the log choice that loads a log into the grid, the layout buttons it sets before laying out the grid, and the grid's selection, copy, paste,
/// undo, revert and edit handlers. An enabled export button marks unsaved edits.
/// </summary>
sealed partial class MainForm4
{
	/// <summary>The chosen log's table goes into the grid, with two decimals, and its name into the title.</summary>
	void cbLogChoose_SelectedIndexChanged(object sender, EventArgs e)
	{
		NamedMetrics metric = metrics[cbLogChoose.SelectedIndex];
		lblTitle.Text = metric.Name;
		GridCtrl.LoadDataSet(metric.Data, 2, true, null, null, null, null);
	}

	/// <summary>The mark button marks points on the chart, so it shows only with a chart.</summary>
	void Show_MarkButton()
	{
		tlbMarkPoint.Visible = GridCtrl.ShowChart;
	}

	/// <summary>
	/// Sets the layout buttons ApplyLayout reads: the grid always shows, the chart panel beside it
	/// when the grid shows a chart, and the 3D chart in it when asked for.
	/// </summary>
	void OnCalcButtons()
	{
		tlbSelectAll.Checked = true;
		tlbSaveFile.Checked = GridCtrl.ShowChart;
		tlbLayoutView.Checked = GridCtrl.Show3DChart;
	}

	/// <summary>The grid is editable unless the chart is in zoom or pan mode.</summary>
	bool IsEditable()
	{
		return !tlbChartZoom.Checked && !tlbChartPan.Checked;
	}

	/// <summary>The selection moved: the index box shows its first row.</summary>
	void OnGridRefresh(C1FlexGrid grid, int c1, int r1, int c2, int r2)
	{
		txtFrIndex.Text = r1.ToString(CultureInfo.CurrentCulture);
	}

	/// <summary>Copies the selected cells as tab-separated lines.</summary>
	void OnCopy()
	{
		CellRange range = GridCtrl.DataGrid.Selection;
		StringBuilder text = new StringBuilder();
		for (int r = range.r1; r <= range.r2; r++)
		{
			for (int c = range.c1; c <= range.c2; c++)
			{
				if (c > range.c1)
				{
					text.Append('\t');
				}
				text.Append(Convert.ToString(GridCtrl.DataGrid[r, c], CultureInfo.CurrentCulture));
			}
			text.AppendLine();
		}
		Clipboard.SetText(text.ToString());
	}

	/// <summary>The grid's paste menu item.</summary>
	void OnClear()
	{
		OnCellCommand(FlexCell.PASTE);
	}

	/// <summary>
	/// Pastes tab-separated numbers from the clipboard at the selection's first cell; the window
	/// handles no other grid command.
	/// </summary>
	bool OnCellCommand(FlexCell operation)
	{
		if (operation != FlexCell.PASTE || !IsEditable() || !Clipboard.ContainsText())
		{
			return false;
		}
		CellRange range = GridCtrl.DataGrid.Selection;
		string[] lines = Clipboard.GetText().Replace("\r", "").TrimEnd('\n').Split('\n');
		for (int i = 0; i < lines.Length; i++)
		{
			string[] cells = lines[i].Split('\t');
			for (int j = 0; j < cells.Length; j++)
			{
				if (double.TryParse(cells[j], NumberStyles.Float, CultureInfo.CurrentCulture, out double value))
				{
					GridCtrl.SetCellValue(range.r1 + i, range.c1 + j, value, true, double.NaN);
				}
			}
		}
		return true;
	}

	/// <summary>Undoes the last edit (Ctrl+Z); false when there is none.</summary>
	bool ProcessCommand()
	{
		if (GridCtrl.EditHistory.Count == 0)
		{
			return false;
		}
		GridCtrl.UndoLastEdit();
		return true;
	}

	/// <summary>Reverts every edit since the last save.</summary>
	void OnRedo()
	{
		while (GridCtrl.EditHistory.Count > 0)
		{
			GridCtrl.UndoLastEdit();
		}
		btnExport.Enabled = false;
	}

	void OnValueChanged()
	{
		btnExport.Enabled = true;
	}

	/// <summary>Saves: the edits made so far become the saved state.</summary>
	void tlbOpenFolder_Click(object sender, EventArgs e)
	{
		GridCtrl.ClearHistory();
		btnExport.Enabled = false;
	}
}
