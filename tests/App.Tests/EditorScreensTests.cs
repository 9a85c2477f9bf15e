using System.IO;
using System.Windows.Forms;
using ns15;
using ns60;
using Xunit;

namespace App.Tests
{
	public class EditorScreensTests
	{
		private static DeviceList MakeTune(byte first)
		{
			DeviceList tune = new DeviceList("test 1.0");
			Device ecm = new Device(ItemKind.const_39, ModuleKind.const_4, "1G1YY22G965100001", "SN42", "12345678");
			ecm.ilist_0.Add(new ModuleEntry(0x0, new byte[] { first, 2, 3, 4 }));
			ecm.ilist_0.Add(new ModuleEntry(0x8000, new byte[] { 0xFF, 0xFE }));
			tune.ilist_0.Add(ecm);
			tune.settings[SettingKey.Note] = "first note";
			return tune;
		}

		private static T Find<T>(Control parent) where T : Control
		{
			foreach (Control control in parent.Controls)
			{
				if (control is T found)
				{
					return found;
				}
			}
			return null;
		}

		[Fact]
		public void ComparisonSettingsCopyTheTickedSegmentIntoTheTune()
		{
			ProjectModel tune = new ProjectModel(MakeTune(1));
			DeviceList comparison = MakeTune(9);
			using (ns49.SettingsDialog form = new ns49.SettingsDialog(tune, comparison))
			{
				form.Shown += delegate
				{
					Find<ns50.SettingItemControl>(form).enabledCheckBox.Checked = true;
					form.okButton.PerformClick();
				};
				Assert.Equal(DialogResult.OK, form.ShowDialog());
				ns50.SettingItemControl row = Find<ns50.SettingItemControl>(form);
				Assert.Equal("0x00000000", row.valueLabel.Text);
				Assert.Equal("1 bytes", row.unitLabel.Text);
			}
			Assert.Equal(new byte[] { 9, 2, 3, 4 }, tune.class3179_0.ilist_0[0].ilist_0[0].data);
		}

		[Fact]
		public void ComparisonSettingsWithNothingTickedCloseAsCancel()
		{
			ProjectModel tune = new ProjectModel(MakeTune(1));
			using (ns49.SettingsDialog form = new ns49.SettingsDialog(tune, MakeTune(9)))
			{
				form.Show();
				form.OnOkClicked(form.okButton, System.EventArgs.Empty);
				form.Close();
				Assert.Equal(DialogResult.Cancel, form.DialogResult);
			}
			Assert.Equal(1, tune.class3179_0.ilist_0[0].ilist_0[0].data[0]);
		}

		[Fact]
		public void SegmentsOnlyDifferAtTheSameAddressAndLength()
		{
			ProjectModel tune = new ProjectModel(MakeTune(1));
			DeviceList comparison = MakeTune(1);
			comparison.ilist_0[0].ilist_0[1] = new ModuleEntry(0x8000, new byte[] { 0, 0, 0 });
			Assert.Empty(new ns34.SettingItemList(tune, comparison).items);
		}
		[Fact]
		public void CalibrationDetailsShowTheTuneAndKeepTheEditedNote()
		{
			ProjectModel tune = new ProjectModel(MakeTune(1));
			using (ns20.Form10 form = new ns20.Form10(tune.class3179_0))
			{
				form.Show();
				Assert.Equal("test 1.0", form.HeaderLabel.Text);
				Assert.Equal("VIN: 1G1YY22G965100001", form.VinCaption.Text);
				Assert.Equal("first note", form.NoteBox.Text);
				form.NoteBox.Text = "second note";
				Assert.Equal("second note", tune.class3179_0.settings[SettingKey.Note]);
				form.NoteBox.Text = "";
				Assert.False(tune.class3179_0.settings.ContainsKey(SettingKey.Note));
			}
		}

		[Fact]
		public void CalibrationDetailsShowTheComparisonReadOnlyInDifferenceMode()
		{
			ProjectModel tune = new ProjectModel(MakeTune(1));
			DeviceList other = MakeTune(9);
			other.settings[SettingKey.Note] = "other note";
			using (ns20.Form10 form = new ns20.Form10(tune.class3179_0))
			{
				form.Show();
				form.LoadModel(new ProjectModel(other));
				form.ApplyMode(ns49.EditMode.const_2);
				Assert.Equal("other note", form.NoteBox.Text);
				Assert.True(form.NoteBox.ReadOnly);
				form.ClearModel();
				Assert.Equal("first note", form.NoteBox.Text);
			}
			Assert.Equal("other note", other.settings[SettingKey.Note]);
		}

		[Fact]
		public void ClearingTheCodeEmptiesTheModuleList()
		{
			DeviceList devices = MakeTune(1);
			devices.readInfo.ushort_0 = 7;
			devices.readInfo.ilist_0.Add(0x1234);
			using (ns20.Form10 form = new ns20.Form10(devices))
			{
				form.Show();
				form.Tabs.SelectedIndex = 2;
				Assert.Equal("7", form.CodeLabel.Text);
				Assert.Equal("4660" + System.Environment.NewLine, form.EcuListBox.Text);
				form.ChooseCode(form.SelectButton, System.EventArgs.Empty);
				Assert.Equal(7, devices.readInfo.ushort_0);
				form.ClearCode(null, System.EventArgs.Empty);
				Assert.Equal(0, devices.readInfo.ushort_0);
				Assert.Empty(devices.readInfo.ilist_0);
			}
		}

		[Fact]
		public void CodePickerReturnsThePickedCodeAndStartsOnThePreselectedOne()
		{
			System.Collections.Generic.Dictionary<uint, ushort> codes = new System.Collections.Generic.Dictionary<uint, ushort> { { 1u, 10 }, { 2u, 20 } };
			using (ns20.Form37 form = new ns20.Form37(codes, 20))
			{
				Assert.Equal(20, EditorUtilities.smethod_3188(form));
				form.CodeList.SelectedIndex = -1;
				Assert.Equal(0, EditorUtilities.smethod_3188(form));
			}
		}
		/// <summary>
		/// A tune of one ECM whose software number the shipped Editor.HPTdb defines (table 100
		/// lies at 0x8010, four values a row, one byte each; its 1 KiB at 0x8000 hold all the items).
		/// </summary>
		private static DeviceList MakeEcmTune()
		{
			DeviceList tune = new DeviceList("test 1.0");
			Device ecm = new Device(ItemKind.const_39, ModuleKind.const_4, "1G1YY22G965100001", "SN42", "12345678");
			byte[] memory = new byte[0x400];
			for (int i = 0; i < memory.Length; i++)
			{
				memory[i] = (byte)i;
			}
			ecm.ilist_0.Add(new ModuleEntry(0x8000, memory));
			tune.ilist_0.Add(ecm);
			return tune;
		}

		private static ns10.EditorDatabaseCache<ns36.EditorRecord> ShippedDatabase()
		{
			return new ns10.EditorDatabaseCache<ns36.EditorRecord>(ns62.DatabaseSchema.class907_8, new ns49.DatabaseOptions(), Path.Combine(EditorUtilities.GetProgramFolder(), "Editor.HPTdb"));
		}

		[Fact]
		public void ComparisonLogListsTheDifferingTableAndTakesTheComparisonsValues()
		{
			ProjectModel tune = new ProjectModel(MakeEcmTune(), ShippedDatabase());
			DeviceList other = MakeEcmTune();
			other.ilist_0[0].ilist_0[0].data[0x16] = 50;
			ProjectModel comparison = new ProjectModel(other, ShippedDatabase());
			using (ns35.NavigatorForm form = new ns35.NavigatorForm(tune, comparison))
			{
				int shown = 0;
				form.AddNodeSelectedHandler(id => { shown = id; return true; });
				TreeNode node = form.nodeTree.Nodes[0].Nodes[0].Nodes[0];
				Assert.Equal("Spark advance", node.Text);
				Assert.Single(form.nodeTree.Nodes[0].Nodes[0].Nodes);
				form.OnNodeClicked(form.nodeTree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
				Assert.Equal(100, shown);
				form.nodeTree.SelectedNode = node;
				form.OnSelectedNodeClicked(null, System.EventArgs.Empty);
				ns15.DataModel model = tune.ilist_0[0].master;
				Assert.Equal(50 * 0.5 - 10, EditorUtilities.FindTable(model, 100).GetValue(model.device, 1, 2));
				form.OnRefreshClicked(null, System.EventArgs.Empty);
				Assert.Empty(form.nodeTree.Nodes);
			}
		}

		[Fact]
		public void ComparisonLogShowsDifferingNotesAsASection()
		{
			DeviceList other = MakeTune(1);
			other.settings[SettingKey.Note] = "other note";
			App.Streams.TreeNodeInfo info = EditorUtilities.BuildTreeNodeInfo(new ProjectModel(other), new ProjectModel(MakeTune(1)));
			Assert.Equal(App.Streams.TreeNodeInfo.SectionFlags.Notes, info.GetSections());
		}
		[Fact]
		public void TuneHistoryListsTheVersionsChangedTableAndOpensTheVersionAsComparison()
		{
			DeviceList earlier = MakeEcmTune();
			earlier.ilist_0[0].ilist_0[0].data[0x16] = 50;
			byte[] earlierBytes;
			using (MemoryStream stream = new MemoryStream())
			{
				new ModuleExporter().Write(earlier, stream);
				earlierBytes = stream.ToArray();
			}
			DeviceList devices = MakeEcmTune();
			devices.timestampedList_0.Add(new ns36.LogEvent(1, new System.DateTime(2026, 1, 2, 3, 4, 0, System.DateTimeKind.Utc), ns36.Class889.all, "saved", earlierBytes));
			ProjectModel tune = new ProjectModel(devices, ShippedDatabase());
			string opened = null;
			try
			{
				using (ns21.Form9 form = new ns21.Form9(devices, tune, (path, name) => opened = path))
				{
					int shown = 0;
					form.AddSelectionChanged(id => { shown = id; return true; });
					form.Show();
					TreeNode item = form.FileTree.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
					Assert.Equal("Spark advance", item.Text);
					Assert.Equal("0 Master", form.ModuleTree.Nodes[0].Text);
					Assert.Single(form.ModuleTree.Nodes[0].Nodes);
					form.OnFileTreeNodeClick(form.FileTree, new TreeNodeMouseClickEventArgs(item, MouseButtons.Left, 1, 0, 0));
					Assert.Equal(100, shown);
					form.ModuleTree.SelectedNode = form.ModuleTree.Nodes[0].Nodes[0];
					form.OnShowFileClick(null, System.EventArgs.Empty);
					Assert.Equal(0, EditorUtilities.GetSelectedVersionIndex(form));
					form.OnExportTempCopyClick(null, System.EventArgs.Empty);
				}
				ParseResult<DeviceList>.ParseOutcome outcome = new ModuleExporter().method_1(File.ReadAllBytes(opened));
				Assert.Equal(50, outcome.gparam_0.ilist_0[0].ilist_0[0].data[0x16]);
			}
			finally
			{
				if (opened != null)
				{
					File.Delete(opened);
				}
			}
		}
		[Fact]
		public void TabsPickedCodeAndFavoritesSurviveTheSettingsFile()
		{
			string saved = ns3.DisplaySettings.filePath;
			ns3.DisplaySettings.filePath = Path.GetTempFileName();
			try
			{
				ns3.DisplaySettings settings = ns3.DisplaySettings.Load(ns3.DisplaySettings.filePath);
				settings.favorites.Add(100);
				settings.SetCalibrationDetailsTab(2);
				settings.SetTuneHistoryTab(1);
				settings.method_9(7);
				ns3.DisplaySettings reread = ns3.DisplaySettings.Load(ns3.DisplaySettings.filePath);
				Assert.Equal(2, EditorUtilities.GetCalibrationDetailsTab(reread));
				Assert.Equal(1, EditorUtilities.GetTuneHistoryTab(reread));
				Assert.Equal(7, EditorUtilities.smethod_2852(reread));
				Assert.Equal(new[] { 100 }, reread.favorites);
			}
			finally
			{
				File.Delete(ns3.DisplaySettings.filePath);
				ns3.DisplaySettings.filePath = saved;
			}
		}
		[Fact]
		public void UndoingATableGivesItTheOpenedValuesAgain()
		{
			ProjectModel tune = new ProjectModel(MakeEcmTune(), ShippedDatabase());
			ns15.DataModel model = tune.ilist_0[0].master;
			ns45.DataSource spark = EditorUtilities.FindTable(model, 100);
			bool present;
			Assert.False(model.CanSelect(spark, out present));
			spark.SetValue(model.device, 1, 2, 12.5);
			Assert.True(model.CanSelect(spark, out present));
			EditorUtilities.UndoChanges(model, spark);
			Assert.Equal(1.0, spark.GetValue(model.device, 1, 2));
			Assert.False(model.CanSelect(spark, out present));
			Assert.True(present);
		}
		private static System.Collections.Generic.List<T> FindAll<T>(Control parent) where T : Control
		{
			System.Collections.Generic.List<T> found = new System.Collections.Generic.List<T>();
			foreach (Control control in parent.Controls)
			{
				if (control is T item)
				{
					found.Add(item);
				}
				found.AddRange(FindAll<T>(control));
			}
			return found;
		}

		[Fact]
		public void NavigatorListsTheTunesItemsByCategoryAndFiltersThem()
		{
			ProjectModel tune = new ProjectModel(MakeEcmTune(), ShippedDatabase());
			using (ns27.HoldingExplorerForm form = new ns27.HoldingExplorerForm(tune, ns3.DisplaySettings.DisplayMode.const_1, ns49.EditMode.const_0, null))
			{
				form.ExpertModeButton.Checked = false;
				form.Show();
				form.OnRefreshRequested(null, System.EventArgs.Empty);
				Assert.Equal("41 items", form.StatusLabel.Text);
				TreeNode spark = null;
				foreach (TreeNode category in form.NavigationTree.Nodes)
				{
					if (category.Text == "Ignition")
					{
						spark = category.Nodes[0].Nodes[0];
					}
				}
				Assert.Equal("Spark advance", spark.Text);
				form.NavigationTree.SelectedNode = spark;
				Assert.Single(FindAll<ns16.Control8>(form.DetailsView));
				form.FilterBox.Text = "spark";
				Assert.Equal("1 items", form.StatusLabel.Text);
				form.FilterBox.Text = "";
				form.ExpertModeButton.Checked = true;
				form.OnRefreshRequested(null, System.EventArgs.Empty);
				Assert.Equal("42 items", form.StatusLabel.Text);
			}
		}

		[Fact]
		public void CategoryPageShowsItsItemsAndAChoiceGoesIntoTheTune()
		{
			ProjectModel tune = new ProjectModel(MakeEcmTune(), ShippedDatabase());
			using (App.Annotations.Form21 form = new App.Annotations.Form21(tune, ns3.DisplaySettings.DisplayMode.const_1, ns49.EditMode.const_0, null))
			{
				form.Show();
				EditorUtilities.ShowPage(new App.Contracts.HoldingDetail("Engine"), form.itemBrowser, null);
				Assert.Equal(4, form.itemBrowser.TrackedKeys.Count);
				ns39.ValueFieldControl limit = Assert.Single(FindAll<ns39.ValueFieldControl>(form.itemBrowser));
				Assert.Equal("5150", limit.ValueTextBox.Text);
				Assert.Equal(2, Assert.Single(FindAll<App.Validation.GridItemControl>(form.itemBrowser)).grid.Rows.Count - 1);
				ComboControls.ComboFieldControl transmission = Assert.Single(FindAll<ComboControls.ComboFieldControl>(form.itemBrowser));
				Assert.Equal("Automatic", transmission.ValueComboBox.SelectedItem);
				transmission.ValueComboBox.SelectedItem = "Manual";
				Assert.Equal(0, tune.ilist_0[0].master.device.ilist_0[0].data[1]);
			}
		}

		[Fact]
		public void FavoritesListARowForEachFavoriteTheTuneDefines()
		{
			ProjectModel tune = new ProjectModel(MakeEcmTune(), ShippedDatabase());
			System.Collections.Generic.List<int> favorites = EditorUtilities.GetDisplaySettings().favorites;
			System.Collections.Generic.List<int> saved = new System.Collections.Generic.List<int>(favorites);
			favorites.Clear();
			favorites.AddRange(new[] { 201, 100, 999 });
			try
			{
				using (ns2.SessionItemsForm form = new ns2.SessionItemsForm(tune, ns49.EditMode.const_0, null))
				{
					form.Show();
					Assert.Equal(2, form.panel.Controls.Count);
					Assert.IsType<ns39.ValueFieldControl>(form.panel.Controls[0]);
					Assert.IsType<ns16.Control8>(form.panel.Controls[1]);
				}
			}
			finally
			{
				favorites.Clear();
				favorites.AddRange(saved);
			}
		}

		[Fact]
		public void GridRowWritesAnEditedCellIntoTheTune()
		{
			ProjectModel tune = new ProjectModel(MakeEcmTune(), ShippedDatabase());
			ns15.DataModel model = tune.ilist_0[0].master;
			ns2.Holding fans = EditorUtilities.FindItem(202);
			using (App.Validation.GridItemControl row = new App.Validation.GridItemControl(fans, model, EditorUtilities.FindFlagEntryD(model, 202), ns49.EditMode.const_0, null))
			{
				Assert.Equal(6.0, row.grid[2, 2]);
				row.grid[2, 3] = "90";
				Assert.Equal(90, model.device.ilist_0[0].data[7]);
			}
		}
	}
}
