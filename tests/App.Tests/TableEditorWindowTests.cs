using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class TableEditorWindowTests
	{
		static Matrix2<object, object> Table(double first, double second)
		{
			Matrix2<object, object> table = new Matrix2<object, object>(new[,]
			{
				{ new Quantity(first, PressureUnit.Kilopascal), new Quantity(second, PressureUnit.Kilopascal) },
			});
			table.RowIndex.label = "Load";
			table.ColumnIndex.label = "Speed";
			table.RowIndex.items[0] = 10.0;
			table.ColumnIndex.items[0] = 1000.0;
			table.ColumnIndex.items[1] = 2000.0;
			return table;
		}

		[Fact]
		public void TableEditorWindowListsTheTunesTablesShowsTheChosenOneAndSavesAnEdit()
		{
			EntryRecord spark = new EntryRecord { Name = "Spark", dirw = 1, ChartTable = Table(100.0, 120.0) };
			EntryRecord fuel = new EntryRecord { Name = "Fuel", dirw = 2, ChartTable = Table(40.0, 45.0) };
			DescriptorSet tune = new DescriptorSet(new[] { spark, new EntryRecord { Name = "Idle", dirw = 3 }, fuel });
			using (MainForm form = new MainForm(tune))
			{
				form.Show();
				Panel header = form.Controls.OfType<Panel>().Single();
				ComboBox tables = header.Controls.OfType<ComboBox>().Single();
				Assert.Equal(new[] { "Fuel", "Spark" }, tables.Items.Cast<string>().OrderBy(n => n));
				ChartGridControl grid = form.Controls.OfType<ChartGridControl>().Single();
				tables.SelectedItem = "Spark";
				Assert.Equal(120.0, grid.GetNumericCell(1, 2));
				Assert.Equal(2000.0, grid.GetNumericCell(0, 2));
				tables.SelectedItem = "Fuel";
				Assert.Equal(45.0, grid.GetNumericCell(1, 2));
				Button save = header.Controls.OfType<Button>().Single();
				Assert.False(save.Enabled);

				grid.SetCellValue(0, 0, 42.0, true, double.NaN);
				Assert.True(save.Enabled);
				save.PerformClick();
				Assert.False(save.Enabled);
				Assert.Equal(42.0, tune.GetChart(fuel, false).Cells[0, 0].GetValue(PressureUnit.Kilopascal), 9);
				Assert.Equal(40.0, tune.GetChart(fuel, true).Cells[0, 0].GetValue(PressureUnit.Kilopascal), 9);
			}
		}
	}
}
