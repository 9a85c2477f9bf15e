using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using App.Archives;
using ns2;
using ns3;
using App.Annotations;
using ns15;
using App.Contracts;
using ns45;
using ns49;
using ns60;
using ns27;
using ns62;

namespace ns30
{
	/// <summary>Class for editing tables.</summary>
	internal sealed class Form16 : Form15
	{
		private readonly CoefficientSource coefficientSource;

		/// <summary>Do not calculate changes until loaded.</summary>
		private readonly bool loaded;

		#region Designer auto-generated fields, properties and methods.

		private IContainer components;

		internal ComboBox valueBox;

		internal Label valueLabel;

		internal Label sourceLabel;

		#endregion

		/// <summary>Initializes a new instance of <see cref="Form16" />.</summary>
		/// <param name="table">The header.</param>
		/// <param name="model">The segment.</param>
		/// <param name="source">The storage table.</param>
		/// <param name="mode">The coefficient to edit.</param>
		/// <param name="masterModel">The master segment, if this is not Null then the class will show a dual plot and work with slave data.</param>
		public Form16(Holding table, DataModel model, DataSource source, EditMode mode, DataModel masterModel) : base(table, model, source, mode, masterModel)
		{
			EditorUtilities.InitializeSliceSelector(this);
			// Only coefficient sources are accepted; any other source throws.
			coefficientSource = (source as CoefficientSource);
			if (coefficientSource == null)
			{
				throw new ArgumentOutOfRangeException();
			}
			ItemList<object> items = EditorUtilities.GetSliceItems(coefficientSource, model.device);
			List<double> list = new List<double>();
			foreach (object current in items.items)
			{
				ISeriesItem item = current as ISeriesItem;
				if (item == null)
				{
					// Every breakpoint item must be a series item, since its number is needed for
					// the list.
					throw new NotImplementedException();
				}
				list.Add(item.GetValue());
			}
			// The decimal count is derived from the values, capped by the argument 20, so all
			// entries share one format.
			int num = EditorUtilities.GetNeededDecimals(list, 20);
			foreach (double current2 in list)
			{
				// Every entry takes its unit from the first item, assuming all breakpoints use the
				// same unit.
				this.valueBox.Items.Add(current2.ToString("N" + num) + " " + (items.items[0] as ISeriesItem).GetUnit());
			}
			this.valueBox.SelectedIndex = 0;
			// A named source other than the default takes priority; otherwise the plain string is
			// used if it is not empty.
			if (this.coefficientSource.selector.quantity != null && this.coefficientSource.selector.quantity != DefaultSource.unknown)
			{
				this.sourceLabel.Text = this.coefficientSource.selector.quantity.name;
			}
			else
			{
				if (!string.IsNullOrEmpty(this.coefficientSource.selector.name))
				{
					this.sourceLabel.Text = this.coefficientSource.selector.name;
				}
			}
			// Set last so the selection change during construction does not rebuild the table.
			this.loaded = true;
		}

		/// <summary>Called when selected break point changes.</summary>
		/// <param name="sender">Extra parameters.</param>
		/// <param name="e">Extra parameters.</param>
		internal void OnApplySegmentClick(object sender, EventArgs e)
		{
			if (!this.loaded)
			{
				return;
			}
			EditorUtilities.ClearUndoHistory(this.TableView);
			this.ShowHistoryButton.Enabled = false;
			// The table grid is reloaded for the breakpoint now selected.
			this.TableView.Table = EditorUtilities.BuildSliceGrid(this.coefficientSource, this.Model.originalDevice, this.valueBox.SelectedIndex);
			// A slave comparison grid is built only when the active model holds the same table.
			if (this.ActiveModel != null && EditorUtilities.HasItem(this.ActiveModel, this.Table.id))
			{
				DataSource source = EditorUtilities.FindTable(this.ActiveModel, this.Table.id);
				this.CurrentGrid = EditorUtilities.BuildSliceGrid((CoefficientSource)source, this.ActiveModel.device, this.valueBox.SelectedIndex);
			}
			FillGrid();
		}

		/// <summary>Overridden in inherited class. Called to create the original values of a table.</summary>
		/// <returns>The original values.</returns>
		protected override Calculation<object, object> ResolveGrid()
		{
			Calculation<object, object> result;
			// In one mode the other segment grid is shown as is; in another the own grid is
			// combined with it; otherwise only the own grid is used.
			if (this.ActiveModel != null && this.TableView.editMode == EditMode.const_2)
			{
				result = this.CurrentGrid;
			}
			else
			{
				if (this.ActiveModel != null && this.TableView.editMode == EditMode.const_3)
				{
					result = EditorUtilities.BuildSliceGrid(this.coefficientSource, this.Model.device, this.valueBox.SelectedIndex);
					result = result.Subtract(this.CurrentGrid, 1);
				}
				else
				{
					result = EditorUtilities.BuildSliceGrid(this.coefficientSource, this.Model.device, this.valueBox.SelectedIndex);
				}
			}
			return result;
		}

		/// <summary>Overridden in inherited class. Called to get the value of a coefficient.</summary>
		/// <param name="row">The row to get.</param>
		/// <param name="column">The column to get.</param>
		/// <param name="useDefault">Whether to get the default value.</param>
		/// <returns>The requested data.</returns>
		protected override Amount ComputeValueFunction(int row, int column, bool useDefault = false)
		{
			// Table indexes start at zero while the source expects one based row and column.
			return this.coefficientSource.GetSliceValue(this.Model.device, row + 1, column + 1, this.valueBox.SelectedIndex);
		}

		/// <summary>Overridden in inherited class. Called to save a coefficient.</summary>
		/// <param name="row">The row to get.</param>
		/// <param name="column">The column to get.</param>
		/// <param name="value">The interface pointing to the data.</param>
		/// <param name="suppressEvents">True to suppress value changed events.</param>
		protected override void WriteValue(int row, int column, ISeriesItem value, bool suppressEvents = false)
		{
			this.coefficientSource.SetSliceValue(this.Model.device, row + 1, column + 1, value, this.valueBox.SelectedIndex, suppressEvents);
		}

		/// <summary>Overridden in inherited class. Called to create the original values of the slave segment table.</summary>
		/// <returns>The original values; the first value's when Form15's constructor asks, before the list is made.</returns>
		protected override Calculation<object, object> CreateModelGrid()
		{
			return EditorUtilities.BuildSliceGrid(((CoefficientSource)EditorUtilities.FindTable(this.ActiveModel, this.Table.id)), this.ActiveModel.device, this.valueBox == null ? 0 : this.valueBox.SelectedIndex);
		}

		/// <summary>Overridden in inherited class. Called to get the value of a coefficient of the slave segment table.</summary>
		/// <param name="row">The row to get.</param>
		/// <param name="column">The column to get.</param>
		/// <returns>The requested data.</returns>
		protected override Amount ComputeOffsetFunction(int row, int column)
		{
			// As in ComputeValueFunction, the source expects one based row and column.
			return ((CoefficientSource)EditorUtilities.FindTable(this.ActiveModel, this.Table.id)).GetSliceValue(this.ActiveModel.device, row + 1, column + 1, this.valueBox.SelectedIndex);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
