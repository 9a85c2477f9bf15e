using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class MainForm4Tests
	{
		private static Matrix2<object, object> Log(double first)
		{
			return new Matrix2<object, object>(new[,]
			{
				{ new Quantity(first, PressureUnit.Kilopascal), new Quantity(2.0, PressureUnit.Kilopascal) },
				{ new Quantity(3.0, PressureUnit.Kilopascal), new Quantity(4.0, PressureUnit.Kilopascal) },
			});
		}

		private static DescriptorSet Tune(object header)
		{
			return new DescriptorSet(new[]
			{
				new EntryRecord { dirw = StatusCodes2.PrimaryStatus, Value = new Quantity(1.5, PressureUnit.Kilopascal) },
				new EntryRecord { dirw = StatusCodes2.SecondaryStatus, Value = new Quantity(3000.0, FrequencyUnit.Rpm) },
				new EntryRecord { dirw = StatusCodes2.TertiaryStatus, Value = new Quantity(30.2, PressureUnit.InchOfMercury) },
				new EntryRecord { dirw = StatusCodes2.QuaternaryStatus, Value = header },
				new EntryRecord { dirw = 11, Name = "Run B", Value = Log(9.0) },
				new EntryRecord { dirw = 10, Name = "Run A", Value = Log(1.0) },
			});
		}

		private static string Text(Form form, string name)
		{
			return form.Controls.Find(name, true).Single().Text;
		}

		[Fact]
		public void TableEditorWindowShowsTheTunesLogsPressuresAndFrequency()
		{
			using (MainForm4 form = new MainForm4(Tune(StringVault.Get(453941628))))
			{
				form.Show();
				ComboBox logs = (ComboBox)form.Controls.Find("cbLogChoose", true).Single();
				Assert.Equal(new object[] { "Run A", "Run B" }, logs.Items.Cast<object>().ToArray());
				Assert.Equal(0, logs.SelectedIndex);
				Assert.Equal("Run A", Text(form, "lblTitle"));
				ChartGridControl grid = form.Controls.OfType<ChartGridControl>().Single();
				Assert.Equal(1.0, grid.GetNumericCell(1, 1));
				logs.SelectedIndex = 1;
				Assert.Equal(9.0, grid.GetNumericCell(1, 1));
				Assert.Equal(1.5.ToString(CultureInfo.CurrentCulture), Text(form, "txt_Pressure_Factor"));
				Assert.Equal(29.91.ToString(CultureInfo.CurrentCulture), Text(form, "txt_ReqPres"));
				// The stored 3000 is read as rpm and shown in Hz.
				Assert.Equal("50", Text(form, "txt_ReqFreq"));
				// 30.2 inHg rounds to 30 in the default unit.
				Assert.Equal("30", Text(form, "txt_RecPres"));
				Assert.True(((CheckBox)form.Controls.Find("chkHeader", true).Single()).Checked);
				Assert.False(form.Controls.Find("btnExport", true).Single().Enabled);
			}
		}

		[Fact]
		public void TableEditorWindowNeedsAtLeastOneLog()
		{
			// A tune without table entries offers no log, and the window cannot select the first.
			DescriptorSet tune = new DescriptorSet(new EntryRecord[0]);
			Assert.Throws<System.ArgumentOutOfRangeException>(() => new MainForm4(tune));
		}
	}
}
