using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class ChartEditorTests
	{
		private struct Length
		{
		}

		private struct Mass
		{
		}

		private static readonly UnitDefinition<Length> Metre = new UnitDefinition<Length>((UnitCode)1, "metre", "m");
		private static readonly UnitDefinition<Length> Kilometre = new UnitDefinition<Length>((UnitCode)2, "kilometre", "km", 1000.0, 3);
		private static readonly UnitDefinition<Length> Inch = new UnitDefinition<Length>((UnitCode)3, "inch", "in", 0.0254, 0);
		private static readonly UnitDefinition<Mass> Kilogram = new UnitDefinition<Mass>((UnitCode)5, "kilogram", "kg");

		[Fact]
		public void ChartGridShowsATablesValuesAxesAndTitles()
		{
			Matrix2<object, object> table = new Matrix2<object, object>(new[,]
			{
				{ new Quantity(100.0, PressureUnit.Kilopascal), new Quantity(120.0, PressureUnit.Kilopascal), new Quantity(140.0, PressureUnit.Kilopascal) },
				{ new Quantity(150.0, PressureUnit.Kilopascal), new Quantity(175.0, PressureUnit.Kilopascal), new Quantity(200.0, PressureUnit.Kilopascal) },
			});
			table.RowIndex.label = "Load";
			table.RowIndex.items[0] = new Quantity(10.0, Interval.Instant);
			table.RowIndex.items[1] = new Quantity(20.0, Interval.Instant);
			table.ColumnIndex.label = "Speed";
			for (int c = 0; c < 3; c++)
			{
				table.ColumnIndex.items[c] = 1000.0 * (c + 1);
			}

			using (Form host = new Form())
			{
				ChartGridControl grid = new ChartGridControl();
				grid.Dock = DockStyle.Fill;
				host.Controls.Add(grid);
				host.Show();
				grid.Show3DChart = true;
				grid.LoadDataSet(table, 1, true, null, null, null, null);

				Assert.Equal(3, grid.DataGrid.Rows.Count);
				Assert.Equal(4, grid.DataGrid.Cols.Count);
				Assert.Equal(175.0, grid.GetNumericCell(2, 2));
				Assert.Equal(20.0, grid.GetNumericCell(2, 0));
				Assert.Equal(3000.0, grid.GetNumericCell(0, 3));
				Assert.Equal("Load (" + Interval.Instant.GetSymbol() + ")", grid.GetPrimaryTitle());
				Assert.Equal("Speed", grid.GetSecondaryTitle());
				Assert.Same(PressureUnit.Kilopascal, grid.GetDiagnosticInfo().fvxz());
				Assert.Equal(175.0, grid.Chart3D.ChartGroups[0].ChartData.SetIrGrid[1, 1]);

				grid.SetCellValue(0, 2, 145.0, true, double.NaN);
				Assert.Equal(145.0, grid.GetNumericCell(1, 3));
				Assert.Equal(145.0, grid.Chart3D.ChartGroups[0].ChartData.SetIrGrid[0, 2]);
				Assert.True(grid.GetEditedCells()[0, 2]);
				Assert.False(grid.GetEditedCells()[1, 1]);
				Matrix2<object, object> edited = grid.CreateDataSet<object, object>();
				Assert.Equal(145.0, edited.Cells[0, 2].GetValue(PressureUnit.Kilopascal), 9);
				Assert.Equal(150.0, edited.Cells[1, 0].GetValue(PressureUnit.Kilopascal), 9);

				// Equal axis values too large for a 1e-10 step still come apart on the 3D chart.
				for (int c = 0; c < 3; c++)
				{
					table.ColumnIndex.items[c] = 3000000.0;
				}
				grid.LoadDataSet(table, 1, true, null, null, null, null);
				Assert.Equal(3000000.0, grid.GetNumericCell(0, 3));
			}
		}

		[Fact]
		public void QuantityConvertsThroughTheBaseUnitOfItsKind()
		{
			Assert.Equal(1500.0, new Quantity(1.5, Kilometre).GetValue(Metre), 9);
			Assert.Equal(1.0, new Quantity(0.0254, Metre).GetValue(Inch), 9);
			Assert.Throws<InvalidCastException>(() => new Quantity(1.0, Metre).GetValue(Kilogram));
		}

		[Fact]
		public void TheTreesUnitsConvertByTheirFactorsAndPrefixes()
		{
			Assert.Equal(6894.757, new Quantity(1.0, PressureUnit.PoundPerSquareInch).GetValue(PressureUnit.Pascal), 6);
			Assert.Equal(101.325, new Quantity(101325.0, PressureUnit.Pascal).GetValue(PressureUnit.Kilopascal), 9);
			Assert.Equal("k" + PressureUnit.Pascal.GetSymbol(), PressureUnit.Kilopascal.GetSymbol());
			Assert.Equal(2048.0, new Quantity(2.0, ByteSizeUnit.Kibibyte).GetValue(ByteSizeUnit.Byte), 9);
			Assert.Equal(1.5, new Quantity(5400.0, Interval.Instant).GetValue(Interval.Hour), 9);
			Assert.Equal(250.0, new Quantity(0.25, Interval.Instant).GetValue(Interval.MinusThree), 9);
			Assert.Equal(PressureUnit.Pascal.Name, default(PressureUnit).GetName());
			Assert.Throws<InvalidCastException>(() => new Quantity(1.0, PressureUnit.Pascal).GetValue(ByteSizeUnit.Byte));
		}

		[Fact]
		public void ArithmeticKeepsTheLeftUnitAndComparisonsUseNormalizedValues()
		{
			Quantity sum = new Quantity(1.5, Kilometre) + new Quantity(500.0, Metre);
			Assert.Same(Kilometre, sum.Unit);
			Assert.Equal(2.0, sum.Value, 9);
			Quantity plain = new Quantity(5.0, ValueToken.Empty) + new Quantity(3.0, Metre);
			Assert.Same(Metre, plain.Unit);
			Assert.Equal(8.0, plain.Value, 9);
			Assert.True(new Quantity(1.0, Kilometre) == new Quantity(1000.0, Metre));
			Assert.True(new Quantity(1.0, Kilometre) > new Quantity(999.0, Metre));
		}

		[Fact]
		public void MatrixSubtractsCellByCellAndRefusesGridsThatDontMatch()
		{
			Matrix2<object, object> a = new Matrix2<object, object>(new[,] { { new Quantity(2.0, Kilometre), new Quantity(3.0, Kilometre) } });
			Matrix2<object, object> b = new Matrix2<object, object>(new[,] { { new Quantity(500.0, Metre), new Quantity(1.0, Kilometre) } });
			Matrix2<object, object> difference = a.Subtract(b, 2);
			Assert.Equal(1.5, difference.Cells[0, 0].Value, 9);
			Assert.Equal(2.0, difference.Cells[0, 1].Value, 9);
			Matrix2<object, object> other = new Matrix2<object, object>(new[,] { { new Quantity(1.0, Kilogram), new Quantity(1.0, Kilogram) } });
			Assert.Throws<ArgumentException>(() => a.Subtract(other, 2));
			Assert.Throws<ArgumentException>(() => a.Subtract(new Matrix2<object, object>(2, 2), 2));
		}

		[Fact]
		public void StatusBorderFillsAnEntryByItsAlertAndTheComparisonSource()
		{
			EntryRecord plain = new EntryRecord { dirw = 7 };
			EntryRecord alert = new EntryRecord { dirw = 8, gard = true };
			DescriptorSet tune = new DescriptorSet();
			AssertTopColour(174, 184, 240, new StatusBorderControl(plain, tune, ViewMode.CZYV600, null));
			AssertTopColour(255, 193, 197, new StatusBorderControl(alert, tune, ViewMode.CZYV600, null));
			AssertTopColour(207, 207, 207, new StatusBorderControl(plain, tune, ViewMode.Absolute, null));
		}

		[Fact]
		public void InfoLinkPanelShowsItsEntrysTitleAndAValueBoxBeforeTheLink()
		{
			using (Form host = new Form())
			{
				InfoLinkPanel panel = new InfoLinkPanel(new EntryRecord { Name = "Idle speed" });
				host.Controls.Add(panel);
				host.Show();
				Label title = panel.Controls.OfType<Label>().First(c => !(c is LinkLabel));
				TextBox value = panel.Controls.OfType<TextBox>().Single();
				LinkLabel link = panel.Controls.OfType<LinkLabel>().Single();
				Assert.Equal("Idle speed", title.Text);
				Assert.Equal("", link.Text);
				Assert.Equal(link.Left, value.Right);
				Assert.Equal(value.PreferredHeight, panel.Height);
			}
		}

		private static void AssertTopColour(int r, int g, int b, Control control)
		{
			using (Form host = new Form { StartPosition = FormStartPosition.Manual, Location = System.Drawing.Point.Empty })
			using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(100, 200))
			{
				control.Size = bitmap.Size;
				TextBox other = new TextBox { Top = 300 };
				host.Controls.Add(control);
				host.Controls.Add(other);
				host.Show();
				host.ActiveControl = other;
				control.DrawToBitmap(bitmap, new System.Drawing.Rectangle(System.Drawing.Point.Empty, bitmap.Size));
				System.Drawing.Color colour = bitmap.GetPixel(50, 3);
				Assert.InRange(colour.R - r, -4, 4);
				Assert.InRange(colour.G - g, -4, 4);
				Assert.InRange(colour.B - b, -4, 4);
			}
		}
}
}
