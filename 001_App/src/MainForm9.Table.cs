using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// The other half of MainForm9 (missing from the tree, written from its callers): the values of the
/// active table as read (_originalValues) and as edited (_pendingValues), the refresh that shows
/// them, the cell edits with their colours, the channels and the live values of a running session.
/// </summary>
internal sealed partial class MainForm9
{
	private readonly List<Quantity> _originalValues;

	private readonly List<Quantity> _pendingValues;

	/// <summary>
	/// Runs on a pool thread: the first tick (10 ms after the load) shows the active table, later
	/// ticks come once per RefreshInterval and show the live values queued since.
	/// </summary>
	private void OnRefreshTimer(object state)
	{
		if (_closing)
		{
			return;
		}
		_refreshTimer.Change(RefreshInterval, RefreshInterval);
		try
		{
			BeginInvoke(new Action(RefreshView));
		}
		catch (InvalidOperationException)
		{
			// The window has no handle (yet or any more); the next tick tries again.
		}
	}

	private void RefreshView()
	{
		if (_closing)
		{
			return;
		}
		if (!_channelsReady)
		{
			ShowHandle(_activeHandle);
		}
		// Only the newest live value is shown, whichever channel it came on.
		bool hasValue = false;
		while (_pendingChannels.TryDequeue(out byte channel))
		{
			hasValue = _channels.ContainsKey(channel);
		}
		if (hasValue)
		{
			double value;
			lock (_syncRoot)
			{
				value = _pendingValue;
			}
			toolLabel.Text = value.ToString("F" + _valueData.DecimalPlaces, CultureInfo.CurrentCulture) + " " + _valueData.GetUnit().GetSymbol();
		}
	}

	/// <summary>
	/// Puts the handle's values into the grid, row by row, in its unit and decimal places; its
	/// values are the ones as read and as edited, and the table operation becomes channel 0.
	/// </summary>
	private void ShowHandle(ResourceHandle handle)
	{
		_suppressEvents = true;
		_valueData = handle.GetFormat();
		_originalValues.Clear();
		_pendingValues.Clear();
		valueGrid.Rows.Clear();
		valueGrid.Columns.Clear();
		for (int column = 0; column < handle.ColumnCount; column++)
		{
			DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn();
			gridColumn.HeaderText = (column + 1).ToString(CultureInfo.CurrentCulture);
			gridColumn.ValueType = typeof(double);
			gridColumn.DefaultCellStyle.Format = "F" + _valueData.DecimalPlaces;
			gridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			valueGrid.Columns.Add(gridColumn);
		}
		if (handle.ColumnCount > 0 && handle.RowCount > 0)
		{
			valueGrid.Rows.Add(handle.RowCount);
		}
		for (int index = 0; index < handle.RowCount * handle.ColumnCount && index < handle.Entries.Count; index++)
		{
			double value = handle.Entries[index];
			_originalValues.Add(new Quantity(value, _valueData.GetUnit()));
			_pendingValues.Add(new Quantity(value, _valueData.GetUnit()));
			valueGrid[index % handle.ColumnCount, index / handle.ColumnCount].Value = value;
		}
		valueGrid.ReadOnly = !_editingAllowed;
		_operation.SetResolution(new Quantity(handle.Resolution, _valueData.GetUnit()));
		_channels[0] = new ChannelState { Source = _operation, IsActive = true };
		_channelId = 0;
		_channelsReady = true;
		_suppressEvents = false;
	}

	private byte GetActiveChannel()
	{
		return _channelId;
	}

	/// <summary>
	/// Handles in name order; of two with one name the larger table comes first.
	/// </summary>
	private int CompareHandles(ResourceHandle first, ResourceHandle second)
	{
		int result = string.CompareOrdinal(first.label, second.label);
		if (result == 0)
		{
			result = (second.RowCount * second.ColumnCount).CompareTo(first.RowCount * first.ColumnCount);
		}
		return result;
	}

	/// <summary>
	/// Sets a cell to the value, rounded to the shown decimal places, and keeps it as edited. With
	/// record set, a cell that now differs from the value as read is marked; initial is the value the
	/// edit started from, NaN when it started from the cell's own value.
	/// </summary>
	private void SetCellValue(int column, int row, double value, bool record, double initial)
	{
		value = Math.Round(value, _valueData.DecimalPlaces);
		int index = row * valueGrid.ColumnCount + column;
		_suppressEvents = true;
		valueGrid[column, row].Value = value;
		_suppressEvents = false;
		_pendingValues[index] = new Quantity(value, _valueData.GetUnit());
		_lastColumn = column;
		_lastRow = row;
		if (record)
		{
			double original = double.IsNaN(initial) ? _originalValues[index].GetValue() : initial;
			valueGrid[column, row].Style.BackColor = value != original ? WarningColor : Color.Empty;
		}
		if (!_bulkEditing)
		{
			editTimer.Start();
		}
	}

	/// <summary>A value typed into a cell is taken as an edit of that cell.</summary>
	private void OnGridCellEndEdit(object sender, DataGridViewCellEventArgs e)
	{
		if (_suppressEvents || !(valueGrid[e.ColumnIndex, e.RowIndex].Value is double value))
		{
			return;
		}
		SetCellValue(e.ColumnIndex, e.RowIndex, value, true, double.NaN);
	}

	/// <summary>
	/// Runs once after a batch of edits: the status bar says how many values differ from the table as
	/// read.
	/// </summary>
	private void OnEditTimerTick(object sender, EventArgs e)
	{
		editTimer.Stop();
		int changed = 0;
		for (int index = 0; index < _pendingValues.Count; index++)
		{
			if (_pendingValues[index].GetValue() != _originalValues[index].GetValue())
			{
				changed++;
			}
		}
		statusLabel.Text = changed.ToString(CultureInfo.CurrentCulture);
	}

	/// <summary>
	/// A live value of a running session's chart (on the session's thread): kept for the next
	/// refresh on the active channel.
	/// </summary>
	private void OnChartValue(ChartData chart, double value)
	{
		if (_closing)
		{
			return;
		}
		lock (_syncRoot)
		{
			_pendingValue = value;
		}
		_pendingChannels.Enqueue(GetActiveChannel());
	}
}
