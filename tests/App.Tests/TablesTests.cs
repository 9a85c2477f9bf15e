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
			return new ProjectModel(devices, new ns10.EditorDatabaseCache<ns36.EditorRecord>(ns62.DatabaseSchema.class907_8, new ns49.DatabaseOptions(), Path.Combine(EditorUtilities.GetProgramFolder(), "Editor.HPTdb")));
		}

		private static ns3.Form15 OpenTable(DataModel model, DataModel comparison)
		{
			ns2.Holding table = new ns2.Holding(100, "Spark advance", ns2.Holding.ListItemKind.Table, new App.Contracts.HoldingDetail("Ignition/Spark"));
			return new ns3.Form15(table, model, EditorUtilities.FindTable(model, 100), ns49.EditMode.const_1, comparison);
		}

		private static T WithSettingsFile<T>(System.Func<T> run)
		{
			string saved = ns3.DisplaySettings.filePath;
			ns3.DisplaySettings.filePath = Path.GetTempFileName();
			try
			{
				return run();
			}
			finally
			{
				File.Delete(ns3.DisplaySettings.filePath);
				ns3.DisplaySettings.filePath = saved;
			}
		}

		[Fact]
		public void TableWindowShowsTheValuesAndPutsAnEditIntoTheTuneAndUndoesIt()
		{
			WithSettingsFile(() =>
			{
				DataModel model = Open(MakeEcmTune()).ilist_0[0].master;
				ns45.DataSource spark = EditorUtilities.FindTable(model, 100);
				using (ns3.Form15 form = OpenTable(model, null))
				{
					form.Show();
					Assert.Equal("[0 Master] 100 - Spark advance", form.Text);
					C1.Win.C1FlexGrid.C1FlexGrid grid = form.TableView.c1FlexGrid_0;
					Assert.Equal(800.0, grid[1, 0]);
					Assert.Equal(40.0, grid[0, 2]);
					Assert.Equal(1.0, grid[2, 3]);
					grid[2, 3] = "12.5";
					Assert.Equal(12.5, spark.GetValue(model.device, 1, 2));
					Assert.True(form.ShowHistoryButton.Enabled);
					form.OnUndoClicked(null, System.EventArgs.Empty);
					Assert.Equal(1.0, spark.GetValue(model.device, 1, 2));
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
				DataModel model = Open(MakeEcmTune()).ilist_0[0].master;
				DeviceList other = MakeEcmTune();
				other.ilist_0[0].ilist_0[0].data[0x16] = 50;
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
					Assert.Equal(0.0, form.TableView.c1FlexGrid_0[1, 1]);
					form.TableView.c1FlexGrid_0[2, 3] = "1";
					Assert.Equal(16.0, EditorUtilities.FindTable(model, 100).GetValue(model.device, 1, 2));
					Assert.Equal(1.0, form.TableView.c1FlexGrid_0[2, 3]);
					form.ClearModel();
					Assert.Equal(16.0, form.TableView.c1FlexGrid_0[2, 3]);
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
			Assert.False(own.HasSameSize(other));
			Assert.True(own.HasSameSize(own));
		}

		[Fact]
		public void DifferenceIsTakenInTheOwnCellsUnit()
		{
			ns11.IAxisValue kpa = EditorUtilities.GetUnitBySymbol("kPa");
			ns3.Calculation<object, object> own = new ns3.Calculation<object, object>(new object[] { 0.0 }, new object[] { 0.0 }, new object[,] { { new ns3.Amount(120.0, kpa) } });
			ns3.Calculation<object, object> other = new ns3.Calculation<object, object>(new object[] { 0.0 }, new object[] { 0.0 }, new object[,] { { new ns3.Amount(100.0, kpa) } });
			ns3.Amount difference = (ns3.Amount)own.Subtract(other, 1).cells[0, 0];
			Assert.Equal(20.0, difference.GetValue());
			Assert.Same(kpa, difference.GetUnit());
		}
		private static T Open<T>(int id, System.Func<ns2.Holding, DataModel, ns45.DataSource, T> create, out DataModel model)
		{
			model = Open(MakeEcmTune()).ilist_0[0].master;
			return create(ns60.EditorUtilities.FindItem(id), model, EditorUtilities.FindTable(model, id));
		}

		[Fact]
		public void SliceWindowShowsTheChosenSliceAndPutsAnEditIntoIt()
		{
			WithSettingsFile(() =>
			{
				DataModel model;
				using (ns30.Form16 form = Open(103, (item, m, source) => new ns30.Form16(item, m, source, ns49.EditMode.const_0, null), out model))
				{
					form.Show();
					Assert.Equal(new object[] { "1 ", "2 " }, new object[] { form.valueBox.Items[0], form.valueBox.Items[1] });
					Assert.Equal(97.0, form.TableView.c1FlexGrid_0[1, 2]);
					form.valueBox.SelectedIndex = 1;
					Assert.Equal(101.0, form.TableView.c1FlexGrid_0[1, 2]);
					form.TableView.c1FlexGrid_0[1, 2] = "7";
					Assert.Equal(7, model.device.ilist_0[0].data[0x65]);
					Assert.Equal(0x61, model.device.ilist_0[0].data[0x61]);
					form.Close();
				}
				return 0;
			});
		}

		[Fact]
		public void SliceWindowTakesAnEditInTheDifferenceViewInItsFirstCell()
		{
			WithSettingsFile(() =>
			{
				DataModel model;
				DeviceList other = MakeEcmTune();
				other.ilist_0[0].ilist_0[0].data[0x60] = 50;
				using (ns30.Form16 form = Open(103, (item, m, source) => new ns30.Form16(item, m, source, ns49.EditMode.const_0, null), out model))
				{
					form.Show();
					form.LoadModel(Open(other));
					form.ApplyMode(ns49.EditMode.const_3);
					form.TableView.c1FlexGrid_0[1, 1] = "1";
					Assert.Equal(51, model.device.ilist_0[0].data[0x60]);
					form.Close();
				}
				return 0;
			});
		}

		[Fact]
		public void TwoSelectorWindowShowsTheSliceOfBothChoices()
		{
			WithSettingsFile(() =>
			{
				DataModel model;
				using (ns10.Form17 form = Open(104, (item, m, source) => new ns10.Form17(item, m, source, ns49.EditMode.const_0, null), out model))
				{
					form.Show();
					Assert.Equal(0x70 * 0.5, form.TableView.c1FlexGrid_0[1, 1]);
					form.firstComboBox.SelectedIndex = 1;
					form.secondComboBox.SelectedIndex = 1;
					Assert.Equal(0x7C * 0.5, form.TableView.c1FlexGrid_0[1, 1]);
					form.Close();
				}
				return 0;
			});
		}

		[Fact]
		public void SliceWindowsOpenWithAComparisonShowingItsFirstSliceOrValue()
		{
			WithSettingsFile(() =>
			{
				DeviceList other = MakeEcmTune();
				other.ilist_0[0].ilist_0[0].data[0x60] = 50;
				other.ilist_0[0].ilist_0[0].data[0x70] = 60;
				DataModel comparison = Open(other).ilist_0[0].master;
				DataModel model;
				using (ns30.Form16 form = Open(103, (item, m, source) => new ns30.Form16(item, m, source, ns49.EditMode.const_2, comparison), out model))
				{
					form.Show();
					Assert.Equal(50.0, form.TableView.c1FlexGrid_0[1, 1]);
					form.Close();
				}
				using (ns10.Form17 form = Open(104, (item, m, source) => new ns10.Form17(item, m, source, ns49.EditMode.const_2, comparison), out model))
				{
					form.Show();
					Assert.Equal(30.0, form.TableView.c1FlexGrid_0[1, 1]);
					form.Close();
				}
				return 0;
			});
		}

		[Fact]
		public void ItemListHoldsTheDatabasesItemsOnceWithTitleKindAndCategory()
		{
			ns2.Holding spark = EditorUtilities.FindItem(100);
			Assert.Equal("Spark advance", spark.title);
			Assert.Equal(ns2.Holding.ListItemKind.Table, spark.kind);
			Assert.Equal("Ignition/Spark", spark.category.Name);
			Assert.Equal(ns2.Holding.ListItemKind.Choice, EditorUtilities.FindItem(200).kind);
			Assert.Equal(ns2.Holding.ListItemKind.Command, EditorUtilities.FindItem(203).kind);
			Assert.Single(App.Requests.PageNodeRegistry.pages.FindAll(h => h.id == 100));
		}

		[Fact]
		public void ItemDatabaseEntryKeepsItsDefinitionsThroughWriteAndRead()
		{
			ns36.EditorRecord record = new ns36.EditorRecord();
			ns45.ValueTable table = new ns45.ValueTable { itemId = 7, Title = "T", Category = "A/B", formKind = ns0.ItemFormKind.const_20, rowCount = 1, columnCount = 1, valueSize = 1 };
			table.secondSelector.name = "second";
			table.secondSelector.values = new double[] { 1, 2 };
			record.tables.Add(table);
			ns62.CardInfo card = new ns62.CardInfo { ItemId = 8, Address = 0x10 };
			card.Choices.Add(new System.Collections.Generic.KeyValuePair<uint, string>(3, "three"));
			record.choices.Add(card);
			using (MemoryStream stream = new MemoryStream())
			{
				new ns49.DatabaseOptions().Write(record, stream);
				stream.Position = 0;
				ns36.EditorRecord read = new ns49.DatabaseOptions().Read(stream).gparam_0;
				ns45.ValueTable again = Assert.IsType<ns45.ValueTable>(read.tables[0]);
				Assert.Equal("A/B", again.Category);
				Assert.Equal("second", again.secondSelector.name);
				Assert.Equal(new double[] { 1, 2 }, again.secondSelector.values);
				Assert.Equal("three", read.choices[0].Choices[0].Value);
			}
		}
		[Fact]
		public void ValueIsStoredAsTheNearestNumberItsBytesHoldUntilTakenBack()
		{
			DataModel model = Open(MakeEcmTune()).ilist_0[0].master;
			ns34.FlagEntryB limit = EditorUtilities.FindFlagEntryB(model, 201);
			Assert.Equal(5150.0, model.GetValue(limit, false).GetValue());
			model.SetValue(limit, new ns3.Amount(5234.0, EditorUtilities.GetUnitBySymbol("rpm")), true);
			Assert.Equal(5230.0, model.GetValue(limit, false).GetValue());
			Assert.True(model.IsValueChanged(limit));
			EditorUtilities.UndoChanges(limit, model);
			Assert.False(model.IsValueChanged(limit));
		}

		[Fact]
		public void ValueBeyondWhatItsBytesHoldIsStoredAsTheNearestNumberTheyHold()
		{
			DataModel model = Open(MakeEcmTune()).ilist_0[0].master;
			ns45.DataSource spark = EditorUtilities.FindTable(model, 100);
			spark.SetValue(model.device, 1, 2, 999);
			spark.SetValue(model.device, 1, 3, -999);
			Assert.Equal(117.5, spark.GetValue(model.device, 1, 2));
			Assert.Equal(-10.0, spark.GetValue(model.device, 1, 3));
			ns34.FlagEntryB limit = EditorUtilities.FindFlagEntryB(model, 201);
			model.SetValue(limit, new ns3.Amount(1e9, EditorUtilities.GetUnitBySymbol("rpm")), true);
			Assert.Equal(655350.0, model.GetValue(limit, false).GetValue());
			model.SetValue(limit, new ns3.Amount(-1e9, EditorUtilities.GetUnitBySymbol("rpm")), true);
			Assert.Equal(0.0, model.GetValue(limit, false).GetValue());
		}

		[Fact]
		public void ChoiceTakesOnlyANameItOffers()
		{
			DataModel model = Open(MakeEcmTune()).ilist_0[0].master;
			ns62.CardInfo transmission = EditorUtilities.FindCard(model, 200);
			model.SetChoice(transmission, "Sequential");
			Assert.Equal("Automatic", EditorUtilities.GetChoiceText(model, transmission, false));
			model.SetChoice(transmission, "Manual");
			Assert.Equal("Manual", EditorUtilities.GetChoiceText(model, transmission, false));
			Assert.True(EditorUtilities.IsChoiceChanged(model, transmission));
		}
	}
}
