/*
 * Edits one two-dimensional slice of a multi-dimensional value table. Two combo boxes pick the
 * index along each of the table's two extra selector axes, and that pair is passed to every slice
 * read, write and grid build. The constructor fills both lists from the selector values and sets
 * isInitialized last, so the Apply and OK handlers do nothing until it has finished. Those
 * handlers rebuild the shown grid from the model's original device. When the active model holds a
 * table with the same id, they also build a comparison grid from it, and ResolveGrid picks what to
 * display by edit mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using App.Archives;
using App.Contracts;
using ns60;
using ns15;
using ns2;
using ns27;
using ns3;
using ns38;
using ns45;
using ns49;
using ns62;
namespace ns10
{
	internal sealed class Form17 : Form15
	{
		/// <summary>
		/// The source cast to ValueTable. The constructor throws ArgumentOutOfRangeException when
		/// the cast yields null, so it is never null after construction.
		/// </summary>
		private readonly ValueTable valueTable;

		/// <summary>
		/// Set as the constructor's final step, so any handler that runs before construction
		/// completes returns at once.
		/// </summary>
		private readonly bool isInitialized;

		private IContainer formComponents;

		internal ComboBox firstComboBox;

		internal Label firstCaptionLabel;

		internal Label firstNameLabel;

		internal ComboBox secondComboBox;

		internal Label secondCaptionLabel;

		internal Label secondNameLabel;

		public Form17(Holding holding, DataModel model, DataSource source, EditMode mode, DataModel activeModel) : base(holding, model, source, mode, activeModel)
		{
			EditorUtilities.InitializeSliceSelector(this);
			this.valueTable = (source as ValueTable);
			if (this.valueTable == null)
			{
				throw new ArgumentOutOfRangeException();
			}
			// Every selector item must implement ISeriesItem; any other item stops construction
			// with NotImplementedException.
			ItemList<object> items = EditorUtilities.GetFirstSliceItems(this.valueTable, model.device);
			List<double> list = new List<double>();
			foreach (object current in items.items)
			{
				ISeriesItem item = current as ISeriesItem;
				if (item == null)
				{
					throw new NotImplementedException();
				}
				list.Add(item.GetValue());
			}
			// One decimal count, from the helper given the values and 20, serves every entry. With
			// 2 decimals, 1500.5 shows as "1,500.50" followed by a space and the unit, with the
			// group separator set by the current culture.
			int decimals = EditorUtilities.GetNeededDecimals(list, 20);
			foreach (double current2 in list)
			{
				// The unit is read from the first item only and appended to every entry.
				this.firstComboBox.Items.Add(current2.ToString("N" + decimals) + " " + (items.items[0] as ISeriesItem).GetUnit());
			}
			// The first slice is selected up front, so the slice index used by the other members
			// starts at 0.
			this.firstComboBox.SelectedIndex = 0;
			// A known quantity's name is preferred. Otherwise the selector's own name is used if
			// it is non-empty, and failing both the label keeps its designer text.
			if (this.valueTable.selector.quantity != null && this.valueTable.selector.quantity != DefaultSource.unknown)
			{
				this.firstNameLabel.Text = this.valueTable.selector.quantity.name;
			}
			else if (!string.IsNullOrEmpty(this.valueTable.selector.name))
			{
				this.firstNameLabel.Text = this.valueTable.selector.name;
			}
			// The second selector axis goes through the same steps as the first.
			ItemList<object> secondItems = EditorUtilities.GetSecondSliceItems(this.valueTable, model.device);
			List<double> list2 = new List<double>();
			foreach (object current3 in secondItems.items)
			{
				ISeriesItem item = current3 as ISeriesItem;
				if (item == null)
				{
					throw new NotImplementedException();
				}
				list2.Add(item.GetValue());
			}
			int decimals2 = EditorUtilities.GetNeededDecimals(list2, 20);
			foreach (double current4 in list2)
			{
				this.secondComboBox.Items.Add(current4.ToString("N" + decimals2) + " " + (secondItems.items[0] as ISeriesItem).GetUnit());
			}
			this.secondComboBox.SelectedIndex = 0;
			if (this.valueTable.secondSelector.quantity != null && this.valueTable.secondSelector.quantity != DefaultSource.unknown)
			{
				this.secondNameLabel.Text = this.valueTable.secondSelector.quantity.name;
			}
			else if (!string.IsNullOrEmpty(this.valueTable.secondSelector.name))
			{
				this.secondNameLabel.Text = this.valueTable.secondSelector.name;
			}
			this.isInitialized = true;
		}

		internal void OnApplyClicked(object sender, EventArgs e)
		{
			if (!this.isInitialized)
			{
				return;
			}
			// Apply and OK run identical steps. Undo history is cleared and the history button
			// disabled before the grid is replaced.
			EditorUtilities.ClearUndoHistory(base.TableView);
			this.ShowHistoryButton.Enabled = false;
			// The editable grid comes from the model's original device, not model.device, at the
			// selected pair of slices.
			base.TableView.Table = EditorUtilities.BuildSliceGrid(this.valueTable, base.Model.originalDevice, this.firstComboBox.SelectedIndex, this.secondComboBox.SelectedIndex);
			// CurrentGrid is rebuilt only when the active model contains a table with this table's
			// id; otherwise it keeps its earlier value.
			if (this.ActiveModel != null && EditorUtilities.HasItem(this.ActiveModel, base.Table.id))
			{
				DataSource activeSource = EditorUtilities.FindTable(this.ActiveModel, base.Table.id);
				this.CurrentGrid = EditorUtilities.BuildSliceGrid((ValueTable)activeSource, this.ActiveModel.device, this.firstComboBox.SelectedIndex, this.secondComboBox.SelectedIndex);
			}
			base.FillGrid();
		}

		internal void OnOkClicked(object sender, EventArgs e)
		{
			if (!this.isInitialized)
			{
				return;
			}
			EditorUtilities.ClearUndoHistory(base.TableView);
			this.ShowHistoryButton.Enabled = false;
			base.TableView.Table = EditorUtilities.BuildSliceGrid(this.valueTable, base.Model.originalDevice, this.firstComboBox.SelectedIndex, this.secondComboBox.SelectedIndex);
			if (this.ActiveModel != null && EditorUtilities.HasItem(this.ActiveModel, base.Table.id))
			{
				DataSource activeSource = EditorUtilities.FindTable(this.ActiveModel, base.Table.id);
				this.CurrentGrid = EditorUtilities.BuildSliceGrid((ValueTable)activeSource, this.ActiveModel.device, this.firstComboBox.SelectedIndex, this.secondComboBox.SelectedIndex);
			}
			base.FillGrid();
		}

		protected override Calculation<object, object> ResolveGrid()
		{
			Calculation<object, object> result;
			// Modes const_2 and const_3 take effect only with an active model. const_2 shows the
			// active model's grid, and const_3 shows the current slice minus that grid via
			// Subtract with argument 1. Every other case shows the current slice of model.device.
			if (this.ActiveModel != null && base.TableView.editMode == EditMode.const_2)
			{
				result = this.CurrentGrid;
			}
			else if (this.ActiveModel != null && base.TableView.editMode == EditMode.const_3)
			{
				Calculation<object, object> grid = EditorUtilities.BuildSliceGrid(this.valueTable, base.Model.device, this.firstComboBox.SelectedIndex, this.secondComboBox.SelectedIndex);
				result = grid.Subtract(this.CurrentGrid, 1);
			}
			else
			{
				result = EditorUtilities.BuildSliceGrid(this.valueTable, base.Model.device, this.firstComboBox.SelectedIndex, this.secondComboBox.SelectedIndex);
			}
			return result;
		}

		protected override Amount ComputeValueFunction(int row, int column, bool flag = false)
		{
			// Grid cells are zero-based and table cells one-based, so grid cell (0, 0) reads table
			// position (1, 1) of the chosen slice.
			return this.valueTable.GetSliceValue(base.Model.device, row + 1, column + 1, this.firstComboBox.SelectedIndex, this.secondComboBox.SelectedIndex);
		}

		protected override void WriteValue(int row, int column, ISeriesItem value, bool flag = false)
		{
			// Writes go to the selected slice with the same one-based shift, and flag is passed
			// through unchanged.
			this.valueTable.SetSliceValue(base.Model.device, row + 1, column + 1, value, this.firstComboBox.SelectedIndex, this.secondComboBox.SelectedIndex, flag);
		}

		/// <summary>
		/// Form15's constructor asks for it before the lists are made: then it is the first
		/// slice's.
		/// </summary>
		protected override Calculation<object, object> CreateModelGrid()
		{
			return EditorUtilities.BuildSliceGrid((ValueTable)EditorUtilities.FindTable(this.ActiveModel, base.Table.id), this.ActiveModel.device, this.firstComboBox == null ? 0 : this.firstComboBox.SelectedIndex, this.secondComboBox == null ? 0 : this.secondComboBox.SelectedIndex);
		}

		protected override Amount ComputeOffsetFunction(int row, int column)
		{
			// Reads the same cell from the active model's copy of this table, found by id, so
			// ActiveModel must be set.
			return ((ValueTable)EditorUtilities.FindTable(this.ActiveModel, base.Table.id)).GetSliceValue(this.ActiveModel.device, row + 1, column + 1, this.firstComboBox.SelectedIndex, this.secondComboBox.SelectedIndex);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.formComponents != null)
			{
				this.formComponents.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
