using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class MainForm6Tests
	{
		[Fact]
		public void TableEditorWindowShowsATableOfTheTuneAndSavesAnEditIntoIt()
		{
			Matrix2<object, object> table = new Matrix2<object, object>(new[,]
			{
				{ new Quantity(100.0, PressureUnit.Kilopascal), new Quantity(120.0, PressureUnit.Kilopascal) },
				{ new Quantity(150.0, PressureUnit.Kilopascal), new Quantity(175.0, PressureUnit.Kilopascal) },
			});
			table.RowIndex.label = "Load";
			table.ColumnIndex.label = "Speed";
			for (int i = 0; i < 2; i++)
			{
				table.RowIndex.items[i] = 10.0 * (i + 1);
				table.ColumnIndex.items[i] = 1000.0 * (i + 1);
			}
			EntryRecord entry = new EntryRecord { Name = "Spark", dirw = 1, ChartTable = table };
			DescriptorSet tune = new DescriptorSet(new[] { entry, new EntryRecord { Name = "Idle", dirw = 2 } });
			using (MainForm6 form = new MainForm6(tune))
			{
				form.Show();
				Panel settings = form.Controls.OfType<Panel>().Single();
				Assert.Equal(new object[] { "Spark" }, settings.Controls.OfType<ComboBox>().Single().Items.Cast<object>().Select(i => i.ToString()));
				ChartGridControl grid = form.Controls.OfType<ChartGridControl>().Single();
				Assert.Equal(175.0, grid.GetNumericCell(2, 2));
				Assert.Equal(2000.0, grid.GetNumericCell(0, 2));
				Assert.Equal("Speed", grid.GetSecondaryTitle());
				Button save = settings.Controls.OfType<Button>().Single();
				Assert.False(save.Enabled);

				grid.SetCellValue(0, 1, 130.0, true, double.NaN);
				Assert.True(save.Enabled);
				save.PerformClick();
				Assert.False(save.Enabled);
				Assert.Equal(130.0, tune.GetChart(entry, false).Cells[0, 1].GetValue(PressureUnit.Kilopascal), 9);
				Assert.Equal(120.0, tune.GetChart(entry, true).Cells[0, 1].GetValue(PressureUnit.Kilopascal), 9);
			}
		}
	}
}
