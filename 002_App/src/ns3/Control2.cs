using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1Chart3D;
using C1.Win.C1FlexGrid;
using ns11;
using ns49;

namespace ns3
{
	/// <summary>
	/// The table view of the table windows and calculators: a grid with the column axis in its
	/// header row, the row axis in its header column and the table's cells, and a 3D chart of the
	/// same cells. Every edit of a cell is kept in the history (history) until it is cleared, and
	/// the owner is told of it through the handlers it hooked (method_2 ... SetEditedHandler).
	/// </summary>
	internal class Control2 : UserControl
	{
		/// <summary>
		/// Changes made within this time of the newest one count as one change (an edit that ran
		/// over several tables).
		/// </summary>
		internal static readonly TimeSpan timeSpan_0 = TimeSpan.FromMilliseconds(500.0);

		internal readonly C1FlexGrid c1FlexGrid_0;

		internal readonly C1Chart3D c1Chart3D_0;

		internal EditMode editMode;

		internal bool bool_0;

		internal bool bool_1;

		internal bool axesAreSeries;

		internal readonly ICollection<int> icollection_0 = new List<int>();

		internal readonly ICollection<int> icollection_1 = new List<int>();

		/// <summary>
		/// The history: when, which cell (row, column of the table) and the value it held before.
		/// </summary>
		internal readonly List<Tuple<DateTime, int, int, object>> history = new List<Tuple<DateTime, int, int, object>>();

		internal byte decimals = 2;

		private Class1012 table;

		private Class1012 compareTable;

		/// <summary>
		/// The table as it was set (Table): what ShowValues marks changes against.
		/// </summary>
		private Class1012 reference;

		private bool[,] changed;

		private bool filling;

		internal Action action_0;

		internal Action action_1;

		internal Action<C1FlexGrid, int, int, int, int> cellsChangedHandler;

		internal Action beforeBlockWriteHandler;

		internal Action afterBlockWriteHandler;

		internal Func<ViewAction, bool> viewActionHandler;

		internal Func<bool> undoKeyHandler;

		internal Action revertHandler;

		internal Func<int, int, double, double, Tuple<double, double>> cellValueResolver;

		internal Action editedHandler;

		/// <summary>
		/// Whether the table may be edited now (the owner's check, AttachEditHandlers).
		/// </summary>
		internal Func<bool> canEdit;

		/// <summary>
		/// Whether the row axis and the column axis may be edited (SetAxesEditable).
		/// </summary>
		internal bool rowAxisEditable;

		internal bool columnAxisEditable;

		/// <summary>
		/// The owner's handlers for a new selection in the grid (SetSelectionChangedHandler) and for the grid
		/// filled anew by ShowValues (SetValuesShownHandler).
		/// </summary>
		internal Action selectionChangedHandler;

		internal Action valuesShownHandler;

		public Control2()
		{
			this.c1Chart3D_0 = new C1Chart3D();
			this.c1Chart3D_0.Dock = DockStyle.Fill;
			this.c1Chart3D_0.Visible = false;
			this.c1FlexGrid_0 = new C1FlexGrid();
			this.c1FlexGrid_0.Dock = DockStyle.Fill;
			this.c1FlexGrid_0.CellChanged += this.OnCellChanged;
			this.c1FlexGrid_0.SelChange += (sender, e) => this.selectionChangedHandler?.Invoke();
			base.Controls.Add(this.c1FlexGrid_0);
			base.Controls.Add(this.c1Chart3D_0);
		}

		/// <summary>
		/// The table shown. Setting it fills the grid and starts a fresh history.
		/// </summary>
		internal Class1012 Table
		{
			get
			{
				return this.table;
			}
			set
			{
				this.table = value;
				this.reference = value;
				this.compareTable = null;
				this.history.Clear();
				this.changed = new bool[value.cells.GetLength(0), value.cells.GetLength(1)];
				this.FillGrid();
			}
		}

		/// <summary>
		/// The unit and decimals the values are shown in.
		/// </summary>
		internal CalcResult GetDisplayFormat()
		{
			return new CalcResult(this.table?.iaxisValue_0, this.decimals);
		}

		/// <summary>
		/// Writes the table into the grid: the axes into the header row and column, the cells
		/// (or, with a comparison, the compared values) in the chosen decimals, the changed ones
		/// marked.
		/// </summary>
		internal void FillGrid()
		{
			Class1012 t = this.table;
			this.filling = true;
			this.c1FlexGrid_0.BeginUpdate();
			int rows = t.rowAxis.values.Length;
			int columns = t.columnAxis.values.Length;
			this.c1FlexGrid_0.Rows.Count = rows + 1;
			this.c1FlexGrid_0.Cols.Count = columns + 1;
			this.c1FlexGrid_0.Rows.Fixed = 1;
			this.c1FlexGrid_0.Cols.Fixed = 1;
			for (int j = 0; j < columns; j++)
			{
				this.c1FlexGrid_0[0, j + 1] = Control2.Number(t.columnAxis.values[j]);
			}
			CellStyle changedStyle = this.c1FlexGrid_0.Styles.Contains("Changed") ? this.c1FlexGrid_0.Styles["Changed"] : this.c1FlexGrid_0.Styles.Add("Changed");
			changedStyle.BackColor = System.Drawing.Color.Pink;
			for (int i = 0; i < rows; i++)
			{
				this.c1FlexGrid_0[i + 1, 0] = Control2.Number(t.rowAxis.values[i]);
				for (int j = 0; j < columns; j++)
				{
					double value = this.GetShownValue(i, j);
					this.c1FlexGrid_0[i + 1, j + 1] = Math.Round(value, this.decimals);
					this.c1FlexGrid_0.SetCellStyle(i + 1, j + 1, this.changed != null && i < this.changed.GetLength(0) && j < this.changed.GetLength(1) && this.changed[i, j] ? changedStyle : null);
				}
			}
			this.c1FlexGrid_0.EndUpdate();
			this.filling = false;
		}

		internal void method_2(Action handler)
		{
			this.action_0 = handler;
		}

		internal void method_3(Action handler)
		{
			this.action_1 = handler;
		}

		internal void SetCellsChangedHandler(Action<C1FlexGrid, int, int, int, int> handler)
		{
			this.cellsChangedHandler = handler;
		}

		internal void SetBeforeBlockWriteHandler(Action handler)
		{
			this.beforeBlockWriteHandler = handler;
		}

		internal void SetAfterBlockWriteHandler(Action handler)
		{
			this.afterBlockWriteHandler = handler;
		}

		internal void SetViewActionHandler(Func<ViewAction, bool> handler)
		{
			this.viewActionHandler = handler;
		}

		internal void SetUndoKeyHandler(Func<bool> handler)
		{
			this.undoKeyHandler = handler;
		}

		internal void SetRevertHandler(Action handler)
		{
			this.revertHandler = handler;
		}

		internal void SetSelectionChangedHandler(Action handler)
		{
			this.selectionChangedHandler = handler;
		}

		internal void SetCellValueResolver(Func<int, int, double, double, Tuple<double, double>> handler)
		{
			this.cellValueResolver = handler;
		}

		internal void SetEditedHandler(Action handler)
		{
			this.editedHandler = handler;
		}

		internal void SetValuesShownHandler(Action handler)
		{
			this.valuesShownHandler = handler;
		}

		/// <summary>
		/// The row axis' unit symbol (the header of the row axis), or "" for plain numbers.
		/// </summary>
		internal string GetRowAxisUnitSymbol()
		{
			object first = this.table.rowAxis.values.Length != 0 ? this.table.rowAxis.values[0] : null;
			return first is Amount amount && amount.GetUnit() != null ? amount.GetUnit().GetSymbol() : "";
		}

		/// <summary>
		/// A cell's value in the shown unit; with a comparison in const_2 the difference to it and
		/// in const_3 the difference in percent.
		/// </summary>
		internal double GetShownValue(int row, int column)
		{
			double value = this.Value(this.table.cells[row, column]);
			if (this.compareTable != null)
			{
				double other = this.Value(this.compareTable.cells[row, column]);
				if (this.editMode == EditMode.const_2)
				{
					return value - other;
				}
				if (this.editMode == EditMode.const_3)
				{
					return other == 0.0 ? 0.0 : (value - other) / other * 100.0;
				}
			}
			return value;
		}

		/// <summary>
		/// The row axis' unit, when its values are amounts.
		/// </summary>
		internal IAxisValue GetRowAxisUnit()
		{
			return this.table.rowAxis.values.Length != 0 && this.table.rowAxis.values[0] is Amount amount ? amount.GetUnit() : null;
		}

		/// <summary>
		/// The column axis' unit, when its values are amounts.
		/// </summary>
		internal IAxisValue GetColumnAxisUnit()
		{
			return this.table.columnAxis.values.Length != 0 && this.table.columnAxis.values[0] is Amount amount ? amount.GetUnit() : null;
		}

		/// <summary>
		/// Shows the given table over the one last set: that one stays the reference and the
		/// given one's cells become the values edited, so what differs from the reference is marked
		/// changed; mode is the comparison mode (an EditMode's number).
		/// </summary>
		internal void ShowValues(Class1012 values, int mode, bool markChanges, object arg3, object arg4, object arg5, object arg6)
		{
			Class1012 reference = this.reference ?? this.table;
			this.table = values;
			this.compareTable = null;
			this.history.Clear();
			this.changed = new bool[values.cells.GetLength(0), values.cells.GetLength(1)];
			if (markChanges && reference.HasSameSize(values))
			{
				for (int i = 0; i < this.changed.GetLength(0); i++)
				{
					for (int j = 0; j < this.changed.GetLength(1); j++)
					{
						this.changed[i, j] = Math.Abs(this.Value(reference.cells[i, j]) - this.Value(values.cells[i, j])) > 1E-09;
					}
				}
			}
			this.editMode = (EditMode)mode == EditMode.const_3 ? EditMode.const_1 : (EditMode)mode;
			this.FillGrid();
			this.valuesShownHandler?.Invoke();
		}

		/// <summary>
		/// Takes back the newest change in the history; the owner hears of the cell as of an edit.
		/// </summary>
		internal void UndoLastChange()
		{
			if (this.history.Count == 0)
			{
				return;
			}
			Tuple<DateTime, int, int, object> last = this.history[this.history.Count - 1];
			this.history.RemoveAt(this.history.Count - 1);
			this.table.cells[last.Item2, last.Item3] = last.Item4;
			this.changed[last.Item2, last.Item3] = this.history.Exists(c => c.Item2 == last.Item2 && c.Item3 == last.Item3);
			this.FillGrid();
			this.cellsChangedHandler?.Invoke(this.c1FlexGrid_0, last.Item3 + 1, last.Item2 + 1, last.Item3 + 1, last.Item2 + 1);
		}

		/// <summary>
		/// Which cells were changed since the table was set or the history cleared.
		/// </summary>
		internal bool[,] GetChangedCells()
		{
			return (bool[,])this.changed.Clone();
		}

		/// <summary>
		/// The table as it stands now (with the edits) in the given cell and axis types.
		/// </summary>
		internal Calculation<TValue, TAxis> ToCalculation<TValue, TAxis>()
		{
			TAxis[] rows = Array.ConvertAll(this.table.rowAxis.values, v => (TAxis)Convert(v, typeof(TAxis)));
			TAxis[] columns = Array.ConvertAll(this.table.columnAxis.values, v => (TAxis)Convert(v, typeof(TAxis)));
			TValue[,] cells = new TValue[this.table.cells.GetLength(0), this.table.cells.GetLength(1)];
			for (int i = 0; i < cells.GetLength(0); i++)
			{
				for (int j = 0; j < cells.GetLength(1); j++)
				{
					cells[i, j] = (TValue)Convert(this.table.cells[i, j], typeof(TValue));
				}
			}
			return new Calculation<TValue, TAxis>(rows, columns, cells);
		}

		/// <summary>
		/// Starts a fresh history: the table as it stands becomes unchanged.
		/// </summary>
		internal void ClearHistory()
		{
			this.history.Clear();
			if (this.table != null)
			{
				this.changed = new bool[this.table.cells.GetLength(0), this.table.cells.GetLength(1)];
			}
		}

		/// <summary>
		/// Writes a value (in the shown unit) into a cell of the table, keeping the old one in the
		/// history.
		/// </summary>
		internal void SetCellValue(int row, int column, double value)
		{
			object old = this.table.cells[row, column];
			this.history.Add(new Tuple<DateTime, int, int, object>(DateTime.Now, row, column, old));
			this.table.cells[row, column] = this.WithValue(old, value);
			this.changed[row, column] = true;
		}

		/// <summary>
		/// A typed-in cell: a number replaces the cell's value (through the owner's SetCellValueResolver
		/// handler where it has one), anything else puts the shown value back.
		/// </summary>
		private void OnCellChanged(object sender, RowColEventArgs e)
		{
			if (this.filling || this.table == null || e.Row < 1 || e.Col < 1)
			{
				return;
			}
			int row = e.Row - 1;
			int column = e.Col - 1;
			if (this.canEdit != null && !this.canEdit())
			{
				this.FillGrid();
				return;
			}
			object data = this.c1FlexGrid_0[e.Row, e.Col];
			double value;
			if (data is double d)
			{
				value = d;
			}
			else if (data == null || !double.TryParse(data.ToString(), NumberStyles.Float, CultureInfo.CurrentCulture, out value))
			{
				this.FillGrid();
				return;
			}
			if (Math.Abs(value - Math.Round(this.GetShownValue(row, column), this.decimals)) < 1E-12)
			{
				return;
			}
			if (this.cellValueResolver != null)
			{
				value = this.cellValueResolver(column, row, value, this.Value(this.table.cells[row, column])).Item1;
			}
			this.SetCellValue(row, column, value);
			this.FillGrid();
			this.cellsChangedHandler?.Invoke(this.c1FlexGrid_0, e.Col, e.Row, e.Col, e.Row);
			this.editedHandler?.Invoke();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == (Keys.Control | Keys.Z) && this.undoKeyHandler != null)
			{
				return this.undoKeyHandler();
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// A cell's or axis value's number in the shown unit.
		/// </summary>
		private double Value(object cell)
		{
			if (cell is Amount amount)
			{
				return this.table.iaxisValue_0 != null && amount.GetUnit() != null ? amount.GetValueIn(this.table.iaxisValue_0) : amount.GetValue();
			}
			return cell == null ? 0.0 : System.Convert.ToDouble(cell, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// A new cell of the old one's kind holding the value (given in the shown unit).
		/// </summary>
		private object WithValue(object old, double value)
		{
			if (old is Amount amount)
			{
				return this.table.iaxisValue_0 != null && amount.GetUnit() != null ? new Amount(value, this.table.iaxisValue_0).ConvertTo(amount.GetUnit()) : new Amount(value, amount.GetUnit());
			}
			if (old is int)
			{
				return (int)Math.Round(value);
			}
			if (old is decimal)
			{
				return (decimal)value;
			}
			return value;
		}

		private static object Number(object axisValue)
		{
			return axisValue is Amount amount ? amount.GetValue() : axisValue;
		}

		private static object Convert(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value))
			{
				return value;
			}
			if (value is Amount amount)
			{
				value = amount.GetValue();
			}
			return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
	}
}
