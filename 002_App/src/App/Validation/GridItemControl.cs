/*
 * Shows one flag entry of a holding as an editable grid. The constructor adds one grid column per
 * column definition of the entry, then fills the grid. Each cell change is written back into the
 * data model through OnGridSelection. Depending on the entry's row state, that either repopulates
 * the whole grid or refreshes just the edited cell. When a base model holds the same item with the
 * same row state, comparison rows are loaded from it as well.
 */
using C1.Win.C1FlexGrid;
using ns15;
using App.Archives;
using ns2;
using App.Validation;
using ns26;
using ns49;
using ns60;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace App.Validation
{
	internal sealed class GridItemControl : ItemControl
	{
		internal readonly FlagEntryD gridSettings;

		internal readonly IList<FlagEntryD.GridRow> rows;

		internal readonly IList<FlagEntryD.GridRow> extraRows;

		internal bool isBusy;

		internal static readonly Color HighlightColor = Color.Pink;

		internal static readonly Color OkColor = Color.ForestGreen;

		internal static readonly Color GridLineColor = Color.FromArgb(207, 207, 207);

		private IContainer components;

		internal C1FlexGrid grid;

		public GridItemControl(Holding holding, DataModel model, FlagEntryD entry, EditMode editMode, DataModel baseModel)
			: base(holding, model, editMode, baseModel)
		{
			if (entry == null)
			{
				throw new ArgumentNullException();
			}
			// This call must come first: grid is used on the next line, so it has to exist by
			// then.
			EditorUtilities.InitializeGridRow(this);
			grid.MouseEnter += grid_MouseEnter;
			gridSettings = entry;
			rows = EditorUtilities.GetGridRows(model, entry, true);
			// extraRows stays null unless the base model contains the item and both models report
			// the same row state for its entry.
			if (isRelevant && HasMatchingStatus())
			{
				extraRows = EditorUtilities.GetComparisonGridRows(false, baseContext, item.id);
			}
			IEnumerable<FlagEntryD.GridColumn> enumerable = EditorUtilities.GetGridColumns(entry);
			foreach (FlagEntryD.GridColumn gridColumn in enumerable)
			{
				Column column = grid.Cols.Add();
				column.Caption = gridColumn.Caption;
				column.Width = gridColumn.Width;
				column.DataType = gridColumn.DataType;
				// Columns without setting names keep free-form cells instead of a value map.
				if (gridColumn.SettingNames != null)
				{
					column.DataMap = gridColumn.SettingNames;
				}
				column.AllowEditing = !entry.IsReadOnly;
			}
			// Filling happens only after all columns exist, since the fill writes into them.
			EditorUtilities.FillGrid(this);
		}

		internal void OnGridSelection(object sender, RowColEventArgs e)
		{
			// Events are dropped while isBusy is set, and row 0 is never written. Any other row is
			// expected to carry a GridRow in UserData, or the cast fails.
			if (!isBusy && e.Row != 0)
			{
				FlagEntryD.GridRow gridRow = (FlagEntryD.GridRow)grid.Rows[e.Row].UserData;
				// The entry column index is the grid column minus two, so grid column 3 writes
				// entry column 1.
				EditorUtilities.WriteGridCell(gridRow, gridSettings, e.Col - 2, context, grid[e.Row, e.Col]);
				// For these row states a single cell edit can affect other rows, so the whole grid
				// is repopulated. Selection and scroll position are captured first and restored
				// afterwards so the user's place is kept.
				if (gridSettings.RowState == FlagEntryD.GridRowState.const_7 || gridSettings.RowState == FlagEntryD.GridRowState.const_8 || gridSettings.RowState == FlagEntryD.GridRowState.const_9 || gridSettings.RowState == FlagEntryD.GridRowState.const_16 || gridSettings.RowState == FlagEntryD.GridRowState.const_15 || gridSettings.RowState == FlagEntryD.GridRowState.const_11)
				{
					CellRange selection = grid.Selection;
					System.Drawing.Point scrollPosition = grid.ScrollPosition;
					EditorUtilities.FillGrid(this);
					grid.Select(selection);
					grid.ScrollPosition = scrollPosition;
				}
				else
				{
					EditorUtilities.RefreshGridCell(this, e.Row, e.Col);
				}
			}
		}

		protected sealed override bool HasMatchingStatus()
		{
			if (EditorUtilities.FindFlagEntryD(context, item.id).RowState != EditorUtilities.FindFlagEntryD(baseContext, item.id).RowState)
			{
				return false;
			}
			return true;
		}

		public override void ChangeMode(EditMode editMode)
		{
			base.ChangeMode(editMode);
			// The base call stores the new mode before the grid is refilled, so the refill sees
			// it.
			EditorUtilities.FillGrid(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void grid_MouseEnter(object sender, EventArgs e)
		{
			// Hovering the grid invokes the callback with this control's item and model. Nothing
			// happens if no callback has been set.
			if (GetAction() != null)
			{
				GetAction()(item, context);
			}
		}
	}
}
