using System;
using System.Linq;
using ns15;
using ns36;
using ns45;
using ns60;
using Xunit;

namespace App.Tests
{
	public class TableCalculatorTests
	{
		/// <summary>
		/// A tune of one ECM (a 1 KiB segment at 0x8000) whose database entry defines the given
		/// tables; each table gets the given values before the tune is opened.
		/// </summary>
		private static ProjectModel MakeTune(params Tuple<DataSource, double[,]>[] tables)
		{
			DeviceList tune = new DeviceList("test 1.0");
			Device ecm = new Device(ItemKind.const_39, ModuleKind.const_4, "1G1YY22G965100001", "SN42", "12345678");
			ecm.ilist_0.Add(new ModuleEntry(0x8000, new byte[0x400]));
			tune.ilist_0.Add(ecm);
			EditorRecord record = new EditorRecord();
			foreach (Tuple<DataSource, double[,]> table in tables)
			{
				for (int i = 0; i < table.Item1.rowCount; i++)
				{
					for (int j = 0; j < table.Item1.columnCount; j++)
					{
						table.Item1.SetValue(ecm, i, j, table.Item2[i, j]);
					}
				}
				record.tables.Add(table.Item1);
			}
			ProjectModel project = new ProjectModel(tune);
			project.ilist_0[0].master.records.Add(record);
			return project;
		}

		private static DataSource Table(int id, uint address, string unit, double scale, double[] rows, string rowUnit, double[] columns, string columnUnit)
		{
			return new DataSource { itemId = id, address = address, rowCount = rows.Length, columnCount = columns.Length, valueSize = 2, scale = scale, unit = unit, rowAxis = rows, rowAxisUnit = rowUnit, columnAxis = columns, columnAxisUnit = columnUnit };
		}

		[Fact]
		public void TorqueInverseWritesTheEditedTorqueTableAndItsInverseIntoTheTune()
		{
			DataSource torque = Table(500, 0x8000, "N·m", 0.1, new double[] { 1000, 2000 }, "rpm", new double[] { 0, 10, 20, 30 }, "g/s");
			DataSource inverse = Table(501, 0x8100, "g/s", 0.01, new double[] { 1000, 2000 }, "rpm", new double[] { 0, 50, 100 }, "N·m");
			ProjectModel project = MakeTune(Tuple.Create(torque, new double[,] { { 0, 40, 80, 120 }, { 0, 50, 100, 150 } }), Tuple.Create(inverse, new double[2, 3]));
			DataModel model = project.ilist_0[0].master;
			using (ns46.Form24 form = new ns46.Form24(model))
			{
				Assert.Equal(new[] { "Table 500 / Table 501" }, form.selectionComboBox.Items.Cast<string>().ToArray());
				Assert.Equal(40.0, form.tableEditor.c1FlexGrid_0[1, 2]);
				Assert.False(form.applyButton.Enabled);
				form.tableEditor.c1FlexGrid_0[2, 3] = "120";
				Assert.True(form.applyButton.Enabled);
				form.tableEditor.c1FlexGrid_0[2, 2] = "abc";
				Assert.Equal(50.0, form.tableEditor.c1FlexGrid_0[2, 2]);
				form.OnApplyClick(null, EventArgs.Empty);
				Assert.False(form.applyButton.Enabled);
			}
			Assert.Equal(120.0, torque.GetValue(model.device, 1, 2), 6);
			// Row 1000: 50 N·m lies between 40 (10 g/s) and 80 (20 g/s); 100 between 80 and 120.
			Assert.Equal(12.5, inverse.GetValue(model.device, 0, 1), 6);
			Assert.Equal(25.0, inverse.GetValue(model.device, 0, 2), 6);
			// Row 2000 after the edit: 100 N·m lies between 50 (10 g/s) and 120 (20 g/s).
			Assert.Equal(17.14, inverse.GetValue(model.device, 1, 2), 6);
		}

		[Fact]
		public void TorqueInverseClampsOutsideTheRowAndTakesTheFirstCrossing()
		{
			double[] columns = { 0, 10, 20 };
			double[,] torque = { { 10, 50, 30 } };
			double[,] result = EditorUtilities.InvertTorqueTable(new double[] { 1000 }, columns, torque, new double[] { 1000 }, new double[] { 0, 40, 90 });
			Assert.Equal(0.0, result[0, 0]);
			Assert.Equal(7.5, result[0, 1], 9);
			Assert.Equal(10.0, result[0, 2]);
			Assert.False(EditorUtilities.IsTorqueRising(torque));
			Assert.True(EditorUtilities.IsTorqueRising(new double[,] { { 0, 5, 5, 9 } }));
		}

		[Fact]
		public void EffectiveAreaFollowsFromTheEditedAirflowByTheCompressibleFlowEquation()
		{
			DataSource area = Table(ns34.ReferenceIds.EffectiveArea, 0x8000, "mm²", 0.1, new double[] { 0, 50, 100 }, "%", new double[] { 0 }, "");
			DataSource flow = Table(ns34.ReferenceIds.Airflow, 0x8100, "g/s", 0.01, new double[] { 0, 50, 100 }, "%", new double[] { 30, 60, 90 }, "kPa");
			ProjectModel project = MakeTune(Tuple.Create(area, new double[3, 1]), Tuple.Create(flow, new double[,] { { 1, 1, 1 }, { 20, 18, 10 }, { 60, 50, 30 } }));
			DataModel model = project.ilist_0[0].master;
			using (ns34.Form25 form = new ns34.Form25(model))
			{
				Assert.Equal(18.0, form.tableEditor.c1FlexGrid_0[2, 2]);
				form.tableEditor.c1FlexGrid_0[3, 1] = "70";
				Assert.True(form.applyButton.Enabled);
				Assert.StartsWith("Effective area", form.statusLabel.Text);
				form.OnApplyClick(null, EventArgs.Empty);
			}
			Assert.Equal(70.0, flow.GetValue(model.device, 2, 0), 6);
			double[] ratios = { 30 / 101.325, 60 / 101.325, 90 / 101.325 };
			double expected = EditorUtilities.CalculateRowEffectiveAreas(new double[,] { { 70, 50, 30 } }, ratios, 101.325, 288.15)[0];
			Assert.Equal(Math.Round(expected, 1), area.GetValue(model.device, 2, 0), 6);
			Assert.True(area.GetValue(model.device, 2, 0) > area.GetValue(model.device, 1, 0));
		}

		[Fact]
		public void FlowIsChokedBelowTheCriticalRatioAndStopsAtARatioOfOne()
		{
			// Choked air flow at the standard atmosphere: 0.0404 p0 / sqrt(T0) kg/s per m².
			Assert.Equal(0.0404 * 101325 / Math.Sqrt(288.15) * 100e-6 * 1000, EditorUtilities.CalculateMassFlow(100, 0.3, 101.325, 288.15), 1);
			Assert.Equal(EditorUtilities.CompressibleFlowFunction(0.2), EditorUtilities.CompressibleFlowFunction(0.52), 12);
			Assert.True(EditorUtilities.CompressibleFlowFunction(0.9) < EditorUtilities.CompressibleFlowFunction(0.6));
			Assert.Equal(0.0, EditorUtilities.CompressibleFlowFunction(1.0));
			Assert.Equal(0.0, EditorUtilities.CalculateEffectiveArea(10, 1.0, 101.325, 288.15));
			Assert.Equal(250.0, EditorUtilities.CalculateEffectiveArea(EditorUtilities.CalculateMassFlow(250, 0.8, 101.325, 288.15), 0.8, 101.325, 288.15), 9);
		}

		[Fact]
		public void FillDrawsStraightLinesAlongTheAxisAndSmoothingAveragesNeighbours()
		{
			ns3.Class1012 table = new ns3.Class1012(new object[] { 0.0, 1.0, 3.0 }, new object[] { 0.0, 1.0, 2.0 }, new object[3, 3], null);
			double[,] block = { { 0, 0, 6 }, { 9, 9, 9 }, { 30, 0, 0 } };
			EditorUtilities.FillBlock(block, table, new[] { 0, 0, 2, 2 }, true, false);
			Assert.Equal(new double[] { 10, 0, 4 }, new[] { block[1, 0], block[1, 1], block[1, 2] });
			EditorUtilities.FillBlock(block, table, new[] { 0, 0, 2, 2 }, false, true);
			Assert.Equal(3.0, block[0, 1]);
			double[,] smooth = EditorUtilities.SmoothBlock(new double[,] { { 0, 3, 0 } }, false, true);
			Assert.Equal(new double[] { 0, 1, 0 }, new[] { smooth[0, 0], smooth[0, 1], smooth[0, 2] });
		}
		[Fact]
		public void SlaveDataIsAddedToEachMasterAndPairsUpWhenTheSavedTuneIsOpenedAgain()
		{
			ProjectModel project = MakeTune();
			project.class3179_0.ilist_0[0].ilist_0[0].data[7] = 0x5A;
			Assert.True(new ns19.SlaveDataWriter().AddSlaveData(project));
			Assert.Null(project.ilist_0[0].slave);
			string path = System.IO.Path.GetTempFileName();
			try
			{
				Assert.True(new ModuleExporter().WriteFile(project.class3179_0, path));
				ParseResult<DeviceList>.ParseOutcome outcome = new ModuleExporter().method_1(System.IO.File.ReadAllBytes(path));
				ProjectModel reopened = new ProjectModel(outcome.gparam_0);
				Assert.Single(reopened.ilist_0);
				Assert.Equal("0 Slave", reopened.ilist_0[0].slave.name);
				Assert.Equal(0x5A, reopened.ilist_0[0].slave.device.ilist_0[0].data[7]);
				Assert.False(new ns19.SlaveDataWriter().AddSlaveData(reopened));
			}
			finally
			{
				System.IO.File.Delete(path);
			}
			Assert.False(new ns19.SlaveDataWriter().AddSlaveData(null));
		}

		[Fact]
		public void SlaveDataAddedTwiceBeforeReopeningGivesTheMasterOneSlave()
		{
			ProjectModel project = MakeTune();
			Assert.True(new ns19.SlaveDataWriter().AddSlaveData(project));
			Assert.False(new ns19.SlaveDataWriter().AddSlaveData(project));
			Assert.Equal("1", project.class3179_0.settings[SettingKey.Slaves]);
			Assert.Equal(2, project.class3179_0.ilist_0.Count);
		}

		private static ProjectModel MakeVeTune()
		{
			double[] rpms = { 800, 3200, 5600 };
			double[] one = { 0 };
			DataSource c0 = Table(2400, 0x8000, "%", 0.01, rpms, "rpm", one, "");
			c0.offset = -100;
			DataSource c1 = Table(2401, 0x8010, "", 1e-4, rpms, "rpm", one, "");
			c1.offset = -2;
			DataSource c2 = Table(2402, 0x8020, "", 1e-6, rpms, "rpm", one, "");
			c2.offset = -0.02;
			return MakeTune(Tuple.Create(c0, new double[,] { { 10 }, { 10 }, { 10 } }), Tuple.Create(c1, new double[,] { { 0.8 }, { 0.8 }, { 0.8 } }), Tuple.Create(c2, new double[,] { { -0.002 }, { -0.002 }, { -0.002 } }));
		}

		[Fact]
		public void VirtualVeShowsTheCoefficientTablesAsVeAndRefitsTheEditedRpm()
		{
			DataModel model = MakeVeTune().ilist_0[0].master;
			using (ns9.Form8 form = new ns9.Form8(model))
			{
				Assert.Equal("All cylinders", form.ConfigurationBox.Text);
				// 50 kPa, 800 rpm: 10 + 0.8 * 50 - 0.002 * 2500.
				Assert.Equal(45.0, form.TableControl.c1FlexGrid_0[5, 2]);
				Assert.Equal(800.0, EditorUtilities.GetCellNumber(form.TableControl, 0, 2));
				form.TableControl.c1FlexGrid_0[5, 2] = "55";
				Assert.True(form.SaveButton.Enabled);
				form.OnRecalculateClick(null, EventArgs.Empty);
				Assert.False(form.SaveButton.Enabled);
				Assert.True((double)form.TableControl.c1FlexGrid_0[5, 2] > 45.0);
			}
			DataSource c0 = EditorUtilities.FindTable(model, 2400);
			Assert.NotEqual(10.0, c0.GetValue(model.device, 0, 0), 6);
			Assert.Equal(10.0, c0.GetValue(model.device, 1, 0), 6);
		}

		[Fact]
		public void CoefficientFitIsExactForAQuadraticAndNeedsAChangeAndThreeRows()
		{
			double[] c = ns9.CoefficientTableCalculator.FitQuadratic(new double[] { 20, 40, 60, 80 }, new double[] { 25.2, 38.8, 50.8, 61.2 });
			Assert.Equal(10.0, c[0], 6);
			Assert.Equal(0.8, c[1], 6);
			Assert.Equal(-0.002, c[2], 6);
			DataModel model = MakeVeTune().ilist_0[0].master;
			ns9.CoefficientTableCalculator calculator = new ns9.CoefficientTableCalculator(model);
			ns3.Calculation<double, int> table = new ns3.Calculation<double, int>(new[] { 20, 40, 60 }, new[] { 800, 1600 }, new double[3, 2]);
			Assert.False(calculator.WriteCoefficients(ns9.ConfigurationKind.const_0, table, new bool[3, 2]));
			Assert.False(calculator.WriteCoefficients(ns9.ConfigurationKind.const_1, table, new bool[,] { { true, false }, { false, false }, { false, false } }));
			ns3.Calculation<double, int> twoRows = new ns3.Calculation<double, int>(new[] { 20, 40 }, new[] { 800 }, new double[2, 1]);
			Assert.False(calculator.WriteCoefficients(ns9.ConfigurationKind.const_0, twoRows, new bool[,] { { true }, { true } }));
		}
		private static ProjectModel MakeSpeedDensityTune()
		{
			double[] one = { 0 };
			DataSource displacement = Table(2500, 0x8000, "L", 0.01, one, "", one, "");
			DataSource multiplier = Table(2501, 0x8002, "", 0.001, one, "", one, "");
			DataSource highest = Table(2502, 0x8004, "kPa", 0.1, one, "", one, "");
			DataSource boost = Table(2503, 0x8006, "", 1, one, "", one, "");
			double[] pressures = { 20, 60, 100 };
			double[] rpms = { 1000, 3000 };
			DataSource ve = Table(2510, 0x8100, "%", 0.01, pressures, "kPa", rpms, "rpm");
			DataSource copy = Table(2511, 0x8200, "%", 0.01, pressures, "kPa", rpms, "rpm");
			return MakeTune(Tuple.Create(displacement, new double[,] { { 5.7 } }), Tuple.Create(multiplier, new double[,] { { 1 } }), Tuple.Create(highest, new double[,] { { 200 } }), Tuple.Create(boost, new double[,] { { 0 } }),
				Tuple.Create(ve, new double[,] { { 40, 45 }, { 70, 80 }, { 90, 100 } }), Tuple.Create(copy, new double[3, 2]));
		}

		[Fact]
		public void SpeedDensityShowsAirflowFromTheVeAndTurnsAnEditedAirflowBackIntoVe()
		{
			DataModel model = MakeSpeedDensityTune().ilist_0[0].master;
			DataSource ve = EditorUtilities.FindTable(model, 2510);
			using (App.Notes.TableEditorForm form = new App.Notes.TableEditorForm(model))
			{
				Assert.Equal(new[] { "All cylinders" }, form.OptionSelector.Items.Cast<string>().ToArray());
				Assert.False(form.EnabledBox.Checked);
				Assert.Equal("5.7", form.DurationBox.Text);
				Assert.Equal("100", form.PercentageBox.Text);
				Assert.Equal("59", form.ValueBox.Text);
				// Steps of 5 inHg up to the barometric 29.91 inHg: five rows; 5 inHg lies below
				// the table's 20 kPa, so its VE is that of 20 kPa.
				Assert.Equal(5, form.TableGrid.c1FlexGrid_0.Rows.Count - 1);
				double first = App.Notes.Calculator.CalculateAirflow(40, 1, 5.7, 1000, 5 * 3.386389);
				Assert.Equal(Math.Round(first, 2), (double)form.TableGrid.c1FlexGrid_0[1, 1], 6);
				double third = (double)form.TableGrid.c1FlexGrid_0[3, 1];
				form.TableGrid.c1FlexGrid_0[3, 1] = (third * 2).ToString();
				Assert.True(form.SaveButton.Enabled);
				form.OnSaveClicked(null, EventArgs.Empty);
				Assert.False(form.SaveButton.Enabled);
				object shownBefore = form.TableGrid.c1FlexGrid_0[1, 1];
				form.PercentageBox.Text = "";
				Assert.Single(AnsweringMessages(form.RecalculateTable));
				Assert.Equal(shownBefore, form.TableGrid.c1FlexGrid_0[1, 1]);
			}
			Assert.True(ve.GetValue(model.device, 1, 0) > 70);
			Assert.Equal(40.0, ve.GetValue(model.device, 0, 0), 6);
			Assert.Equal(90.0, ve.GetValue(model.device, 2, 0), 6);
			Assert.Equal(80.0, ve.GetValue(model.device, 1, 1), 6);
			Assert.Equal(ve.GetValue(model.device, 1, 0), EditorUtilities.FindTable(model, 2511).GetValue(model.device, 1, 0), 6);
		}

		[Fact]
		public void SpeedDensityAirflowFollowsTheIdealGasLaw()
		{
			// 1 L at 1200 rpm draws 10 L/s; air at 101.325 kPa and 25 °C weighs 1.1839 g/L.
			Assert.Equal(11.839, App.Notes.Calculator.CalculateAirflow(100, 1, 1, 1200, 101.325), 3);
			Assert.Equal(2 * App.Notes.Calculator.CalculateAirflow(50, 1, 2, 3000, 60), App.Notes.Calculator.CalculateAirflow(100, 1, 2, 3000, 60), 9);
			Assert.Equal(0.0, App.Notes.Calculator.CalculateAirflow(80, 0, 2, 3000, 60));
		}
		/// <summary>
		/// Runs the action, closing each message box it shows; returns their texts.
		/// </summary>
		private static System.Collections.Generic.List<string> AnsweringMessages(Action action)
		{
			System.Collections.Generic.List<string> shown = new System.Collections.Generic.List<string>();
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
			{
				timer.Tick += (sender, e) =>
				{
					foreach (System.Windows.Forms.Form open in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
					{
						if (open.GetType().Name.Contains("MessageBox"))
						{
							shown.Add(string.Join(" ", open.Controls.Cast<System.Windows.Forms.Control>().Select(c => c.Text)) + open.Text);
							open.Close();
						}
					}
				};
				timer.Start();
				action();
			}
			return shown;
		}

		private static ProjectModel MakeInjectorTune()
		{
			double[] one = { 0 };
			DataSource flow = Table(2600, 0x8000, "lb/h", 0.1, one, "", one, "");
			DataSource rated = Table(2601, 0x8002, "kPa", 0.1, one, "", one, "");
			DataSource run = Table(2602, 0x8004, "kPa", 0.1, one, "", one, "");
			DataSource boost = Table(2603, 0x8006, "", 1, one, "", one, "");
			DataSource injector = Table(2610, 0x8010, "lb/h", 0.01, one, "", new double[] { 200, 400 }, "kPa");
			DataSource fuel = Table(2620, 0x8020, "ms", 0.001, one, "", new double[] { 1000, 2000 }, "rpm");
			return MakeTune(Tuple.Create(flow, new double[,] { { 24 } }), Tuple.Create(rated, new double[,] { { 300 } }), Tuple.Create(run, new double[,] { { 400 } }), Tuple.Create(boost, new double[,] { { 1 } }),
				Tuple.Create(injector, new double[,] { { 10, 20 } }), Tuple.Create(fuel, new double[,] { { 4, 8 } }));
		}

		[Fact]
		public void ScaleParametersScalesTheInjectorTableUpAndTheFuelTableDownByTheNewInjectors()
		{
			ProjectModel project = MakeInjectorTune();
			DataModel model = project.ilist_0[0].master;
			using (ns16.Form11 form = new ns16.Form11(project))
			{
				Assert.True(form.ValuesRadio.Checked);
				Assert.Equal(24.0.ToString("N2"), form.FirstValueBox.Text);
				Assert.True(form.BoostCheck.Checked);
				form.FirstValueBox.Text = "36";
				Assert.Equal(1.5.ToString("N3"), form.MultiplierBox.Text);
				form.ThirdValueBox.Text = "abc";
				Assert.Equal("ERR", form.MultiplierBox.Text);
				Assert.EndsWith("Input Error", Assert.Single(AnsweringMessages(() => form.ApplyScale(null, EventArgs.Empty))));
				Assert.Equal(20.0, EditorUtilities.FindTable(model, 2610).GetValue(model.device, 0, 1), 6);
				form.ThirdValueBox.Text = "400";
				form.MapCheck.Checked = true;
				Assert.Single(AnsweringMessages(() => form.ApplyScale(null, EventArgs.Empty)));
				Assert.Equal(36.0.ToString("N2"), form.FirstValueBox.Text);
			}
			Assert.Equal(30.0, EditorUtilities.FindTable(model, 2610).GetValue(model.device, 0, 1), 6);
			Assert.Equal(Math.Round(8 / 1.5, 3), EditorUtilities.FindTable(model, 2620).GetValue(model.device, 0, 1), 6);
		}

		[Fact]
		public void EffectiveInjectorFlowGrowsWithTheSquareRootOfThePressure()
		{
			Assert.Equal(48.0, ns16.Class43.GetEffectiveFlow(new ns16.ScaleParameters { injectorFlow = 24, ratedPressure = 100, fuelPressure = 400 }), 9);
			Assert.Equal(24.0, ns16.Class43.GetEffectiveFlow(new ns16.ScaleParameters { injectorFlow = 24, ratedPressure = 300, fuelPressure = 300 }), 9);
		}
		[Fact]
		public void VirtualTorqueShowsTwoSparkAdvancesAndRefitsTheEditedRpm()
		{
			double[] rpms = { 800, 3200, 5600 };
			double[] one = { 0 };
			DataSource c0 = Table(2700, 0x8000, "N·m", 0.01, rpms, "rpm", one, "");
			c0.offset = -100;
			DataSource c1 = Table(2701, 0x8010, "", 1e-4, rpms, "rpm", one, "");
			c1.offset = -2;
			DataSource c2 = Table(2702, 0x8020, "", 1e-5, rpms, "rpm", one, "");
			c2.offset = -0.1;
			DataModel model = MakeTune(Tuple.Create(c0, new double[,] { { 10 }, { 10 }, { 10 } }), Tuple.Create(c1, new double[,] { { 1.5 }, { 1.5 }, { 1.5 } }), Tuple.Create(c2, new double[,] { { 0.01 }, { 0.01 }, { 0.01 } })).ilist_0[0].master;
			using (ns32.Form13 form = new ns32.Form13(model))
			{
				Assert.Equal(new[] { "MAP" }, form.profileBox.Items.Cast<object>().Select(x => x.ToString()).ToArray());
				Assert.Equal(2, form.tables.Count);
				// 50 kPa, 800 rpm: 10 + 1.5 * 50 + 0.01 * 50 * spark (10 and 30 degrees).
				Assert.Equal(90.0, form.tables[0].c1FlexGrid_0[6, 2]);
				Assert.Equal(100.0, form.tables[1].c1FlexGrid_0[6, 2]);
				form.tables[0].c1FlexGrid_0[6, 2] = "95";
				Assert.True(form.commitButton.Enabled);
				form.OnCalculateClick(null, EventArgs.Empty);
				Assert.False(form.saveButton.Enabled);
				Assert.True((double)form.tables[0].c1FlexGrid_0[6, 2] > 90.0);
			}
			Assert.NotEqual(10.0, c0.GetValue(model.device, 0, 0), 6);
			Assert.Equal(1.5, c1.GetValue(model.device, 1, 0), 6);
		}

		[Fact]
		public void TorqueCoefficientsAreRecoveredExactlyFromTwoSparkAdvances()
		{
			System.Collections.Generic.List<double[]> basis = new System.Collections.Generic.List<double[]>();
			System.Collections.Generic.List<double> torque = new System.Collections.Generic.List<double>();
			foreach (double spark in new double[] { 10, 30 })
			{
				foreach (double load in new double[] { 20, 60, 100 })
				{
					basis.Add(new[] { 1, load, load * spark });
					torque.Add(12 + 1.4 * load + 0.02 * load * spark);
				}
			}
			double[] c = ns32.CalibrationModel.FitLeastSquares(basis, torque);
			Assert.Equal(12.0, c[0], 6);
			Assert.Equal(1.4, c[1], 6);
			Assert.Equal(0.02, c[2], 6);
		}

		[Fact]
		public void EachCalculatorShowsTheValuesOfTheShippedDatabasesItems()
		{
			DeviceList devices = new DeviceList("test 1.0");
			Device ecm = new Device(ItemKind.const_39, ModuleKind.const_4, "1G1YY22G965100001", "SN42", "12345678");
			ecm.ilist_0.Add(new ModuleEntry(0x8000, Enumerable.Range(0, 0x400).Select(i => (byte)(i * 7)).ToArray()));
			devices.ilist_0.Add(ecm);
			ProjectModel tune = new ProjectModel(devices, new ns10.EditorDatabaseCache<EditorRecord>(ns62.DatabaseSchema.class907_8, new ns49.DatabaseOptions(), System.IO.Path.Combine(EditorUtilities.GetProgramFolder(), "Editor.HPTdb")));
			Func<System.Windows.Forms.Form, ns3.Control2>[] grids =
			{
				f => ((ns9.Form8)f).TableControl, f => ((ns32.Form13)f).tables[0], f => ((App.Notes.TableEditorForm)f).TableGrid,
				f => ((ns46.Form24)f).tableEditor, f => ((ns34.Form25)f).tableEditor
			};
			Func<System.Windows.Forms.Form>[] forms =
			{
				() => new ns9.Form8(EditorUtilities.GetVirtualVeModel(tune)), () => new ns32.Form13(EditorUtilities.GetVirtualTorqueModel(tune)), () => new App.Notes.TableEditorForm(EditorUtilities.GetEngineModel(tune)),
				() => new ns46.Form24(EditorUtilities.GetEngineModel(tune)), () => new ns34.Form25(EditorUtilities.GetEngineModel(tune))
			};
			for (int k = 0; k < forms.Length; k++)
			{
				using (System.Windows.Forms.Form form = forms[k]())
				{
					C1.Win.C1FlexGrid.C1FlexGrid grid = grids[k](form).c1FlexGrid_0;
					Assert.True(grid.Rows.Count > 2 && grid.Cols.Count > 2, form.GetType().Name);
					Assert.IsType<double>(grid[2, 2]);
				}
			}
		}
	}
}
