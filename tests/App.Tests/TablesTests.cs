using System.IO;
using ns15;
using ns60;
using Xunit;

namespace App.Tests
{
	public class TablesTests
	{
		/// <summary>
		/// A tune of one ECM whose software number the shipped Editor.HPTdb defines (table 100
		/// lies at 0x8010, four values a row, one byte each, a value is byte * 0.5 - 10).
		/// </summary>
		private static DeviceList MakeEcmTune()
		{
			DeviceList tune = new DeviceList("test 1.0");
			Device ecm = new Device(ItemKind.const_39, ModuleKind.const_4, "1G1YY22G965100001", "SN42", "12345678");
			byte[] memory = new byte[0x100];
			for (int i = 0; i < memory.Length; i++)
			{
				memory[i] = (byte)i;
			}
			ecm.ilist_0.Add(new ModuleEntry(0x8000, memory));
			tune.ilist_0.Add(ecm);
			return tune;
		}

		private static ProjectModel Open(DeviceList devices)
		{
			return new ProjectModel(devices, new ns10.EditorDatabaseCache<ns36.EditorRecord>(ns62.DatabaseSchema.class907_8, new ns49.DatabaseOptions(), Path.Combine(EditorUtilities.smethod_2332(), "Editor.HPTdb")));
		}

		private static ns3.Form15 OpenTable(DataModel model, DataModel comparison)
		{
			ns2.Holding table = new ns2.Holding(100, "Spark advance", ns2.Holding.ListItemKind.Table, new App.Contracts.HoldingDetail("Ignition/Spark"));
			return new ns3.Form15(table, model, EditorUtilities.smethod_1429(model, 100), ns49.EditMode.const_1, comparison);
		}

		private static T WithSettingsFile<T>(System.Func<T> run)
		{
			string saved = ns3.DisplaySettings.string_0;
			ns3.DisplaySettings.string_0 = Path.GetTempFileName();
			try
			{
				return run();
			}
			finally
			{
				File.Delete(ns3.DisplaySettings.string_0);
				ns3.DisplaySettings.string_0 = saved;
			}
		}

		[Fact]
		public void TableWindowShowsTheValuesAndPutsAnEditIntoTheTuneAndUndoesIt()
		{
			WithSettingsFile(() =>
			{
				DataModel model = Open(MakeEcmTune()).ilist_0[0].class23_0;
				ns45.DataSource spark = EditorUtilities.smethod_1429(model, 100);
				using (ns3.Form15 form = OpenTable(model, null))
				{
					form.Show();
					Assert.Equal("[0 Master] 100 - Spark advance", form.Text);
					C1.Win.C1FlexGrid.C1FlexGrid grid = form.TableView.c1FlexGrid_0;
					Assert.Equal(800.0, grid[1, 0]);
					Assert.Equal(40.0, grid[0, 2]);
					Assert.Equal(1.0, grid[2, 3]);
					grid[2, 3] = "12.5";
					Assert.Equal(12.5, spark.method_0(model.class1015_0, 1, 2));
					Assert.True(form.ShowHistoryButton.Enabled);
					form.OnUndoClicked(null, System.EventArgs.Empty);
					Assert.Equal(1.0, spark.method_0(model.class1015_0, 1, 2));
					Assert.Equal(1.0, grid[2, 3]);
					form.Close();
				}
				return 0;
			});
		}

		[Fact]
		public void TableWindowShowsTheComparisonAndTheDifferenceToIt()
		{
			WithSettingsFile(() =>
			{
				DataModel model = Open(MakeEcmTune()).ilist_0[0].class23_0;
				DeviceList other = MakeEcmTune();
				other.ilist_0[0].ilist_0[0].byte_0[0x16] = 50;
				using (ns3.Form15 form = OpenTable(model, null))
				{
					form.Show();
					form.LoadModel(Open(other));
					Assert.True(form.ChangesModeButton.Enabled);
					form.ApplyMode(ns49.EditMode.const_2);
					Assert.Equal(15.0, form.TableView.c1FlexGrid_0[2, 3]);
					Assert.Equal(0.5, form.TableView.c1FlexGrid_0[2, 2]);
					form.ApplyMode(ns49.EditMode.const_3);
					Assert.Equal(-14.0, form.TableView.c1FlexGrid_0[2, 3]);
					Assert.Equal(0.0, form.TableView.c1FlexGrid_0[2, 2]);
					form.ClearModel();
					Assert.Equal(1.0, form.TableView.c1FlexGrid_0[2, 3]);
					Assert.False(form.ChangesModeButton.Enabled);
					form.Close();
				}
				return 0;
			});
		}

		[Fact]
		public void TableWindowRefusesATableTheComparisonCannotMatch()
		{
			ns3.Calculation<object, object> own = new ns3.Calculation<object, object>(new object[] { 1.0, 2.0 }, new object[] { 1.0 }, new object[2, 1]);
			ns3.Calculation<object, object> other = new ns3.Calculation<object, object>(new object[] { 1.0 }, new object[] { 1.0 }, new object[1, 1]);
			Assert.False(own.vmethod_0(other));
			Assert.True(own.vmethod_0(own));
		}

		[Fact]
		public void DifferenceIsTakenInTheOwnCellsUnit()
		{
			ns11.IAxisValue kpa = EditorUtilities.smethod_3302("kPa");
			ns3.Calculation<object, object> own = new ns3.Calculation<object, object>(new object[] { 0.0 }, new object[] { 0.0 }, new object[,] { { new ns3.Amount(120.0, kpa) } });
			ns3.Calculation<object, object> other = new ns3.Calculation<object, object>(new object[] { 0.0 }, new object[] { 0.0 }, new object[,] { { new ns3.Amount(100.0, kpa) } });
			ns3.Amount difference = (ns3.Amount)own.vmethod_1(other, 1).gparam_0[0, 0];
			Assert.Equal(20.0, difference.imethod_0());
			Assert.Same(kpa, difference.imethod_1());
		}
	}
}
