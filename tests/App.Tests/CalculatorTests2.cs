using System;
using System.Linq;
using ns15;
using ns36;
using ns45;
using ns60;
using Xunit;

namespace App.Tests
{
	public class CalculatorTests2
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
				for (int i = 0; i < table.Item1.int_1; i++)
				{
					for (int j = 0; j < table.Item1.int_2; j++)
					{
						table.Item1.method_1(ecm, i, j, table.Item2[i, j]);
					}
				}
				record.ilist_2.Add(table.Item1);
			}
			ProjectModel project = new ProjectModel(tune);
			project.ilist_0[0].class23_0.ilist_0.Add(record);
			return project;
		}

		private static DataSource Table(int id, uint address, string unit, double scale, double[] rows, string rowUnit, double[] columns, string columnUnit)
		{
			return new DataSource { int_0 = id, uint_0 = address, int_1 = rows.Length, int_2 = columns.Length, int_3 = 2, double_0 = scale, string_0 = unit, double_2 = rows, string_1 = rowUnit, double_3 = columns, string_2 = columnUnit };
		}

		[Fact]
		public void TorqueInverseWritesTheEditedTorqueTableAndItsInverseIntoTheTune()
		{
			DataSource torque = Table(500, 0x8000, "N·m", 0.1, new double[] { 1000, 2000 }, "rpm", new double[] { 0, 10, 20, 30 }, "g/s");
			DataSource inverse = Table(501, 0x8100, "g/s", 0.01, new double[] { 1000, 2000 }, "rpm", new double[] { 0, 50, 100 }, "N·m");
			ProjectModel project = MakeTune(Tuple.Create(torque, new double[,] { { 0, 40, 80, 120 }, { 0, 50, 100, 150 } }), Tuple.Create(inverse, new double[2, 3]));
			DataModel model = project.ilist_0[0].class23_0;
			using (ns46.Form24 form = new ns46.Form24(model))
			{
				Assert.Equal(new[] { "Table 500 / Table 501" }, form.selectionComboBox.Items.Cast<string>().ToArray());
				Assert.Equal(40.0, form.tableEditor.c1FlexGrid_0[1, 2]);
				Assert.False(form.applyButton.Enabled);
				form.tableEditor.c1FlexGrid_0[2, 3] = "120";
				Assert.True(form.applyButton.Enabled);
				form.tableEditor.c1FlexGrid_0[2, 2] = "abc";
				Assert.Equal(50.0, form.tableEditor.c1FlexGrid_0[2, 2]);
				form.method_26(null, EventArgs.Empty);
				Assert.False(form.applyButton.Enabled);
			}
			Assert.Equal(120.0, torque.method_0(model.class1015_0, 1, 2), 6);
			// Row 1000: 50 N·m lies between 40 (10 g/s) and 80 (20 g/s); 100 between 80 and 120.
			Assert.Equal(12.5, inverse.method_0(model.class1015_0, 0, 1), 6);
			Assert.Equal(25.0, inverse.method_0(model.class1015_0, 0, 2), 6);
			// Row 2000 after the edit: 100 N·m lies between 50 (10 g/s) and 120 (20 g/s).
			Assert.Equal(17.14, inverse.method_0(model.class1015_0, 1, 2), 6);
		}

		[Fact]
		public void TorqueInverseClampsOutsideTheRowAndTakesTheFirstCrossing()
		{
			double[] columns = { 0, 10, 20 };
			double[,] torque = { { 10, 50, 30 } };
			double[,] result = EditorUtilities.smethod_3308(new double[] { 1000 }, columns, torque, new double[] { 1000 }, new double[] { 0, 40, 90 });
			Assert.Equal(0.0, result[0, 0]);
			Assert.Equal(7.5, result[0, 1], 9);
			Assert.Equal(10.0, result[0, 2]);
			Assert.False(EditorUtilities.smethod_3309(torque));
			Assert.True(EditorUtilities.smethod_3309(new double[,] { { 0, 5, 5, 9 } }));
		}

		[Fact]
		public void EffectiveAreaFollowsFromTheEditedAirflowByTheCompressibleFlowEquation()
		{
			DataSource area = Table(ns34.ReferenceIds.int_0, 0x8000, "mm²", 0.1, new double[] { 0, 50, 100 }, "%", new double[] { 0 }, "");
			DataSource flow = Table(ns34.ReferenceIds.int_1, 0x8100, "g/s", 0.01, new double[] { 0, 50, 100 }, "%", new double[] { 30, 60, 90 }, "kPa");
			ProjectModel project = MakeTune(Tuple.Create(area, new double[3, 1]), Tuple.Create(flow, new double[,] { { 1, 1, 1 }, { 20, 18, 10 }, { 60, 50, 30 } }));
			DataModel model = project.ilist_0[0].class23_0;
			using (ns34.Form25 form = new ns34.Form25(model))
			{
				Assert.Equal(18.0, form.tableEditor.c1FlexGrid_0[2, 2]);
				form.tableEditor.c1FlexGrid_0[3, 1] = "70";
				Assert.True(form.applyButton.Enabled);
				Assert.StartsWith("Effective area", form.statusLabel.Text);
				form.method_25(null, EventArgs.Empty);
			}
			Assert.Equal(70.0, flow.method_0(model.class1015_0, 2, 0), 6);
			double[] ratios = { 30 / 101.325, 60 / 101.325, 90 / 101.325 };
			double expected = EditorUtilities.smethod_3313(new double[,] { { 70, 50, 30 } }, ratios, 101.325, 288.15)[0];
			Assert.Equal(Math.Round(expected, 1), area.method_0(model.class1015_0, 2, 0), 6);
			Assert.True(area.method_0(model.class1015_0, 2, 0) > area.method_0(model.class1015_0, 1, 0));
		}

		[Fact]
		public void FlowIsChokedBelowTheCriticalRatioAndStopsAtARatioOfOne()
		{
			// Choked air flow at the standard atmosphere: 0.0404 p0 / sqrt(T0) kg/s per m².
			Assert.Equal(0.0404 * 101325 / Math.Sqrt(288.15) * 100e-6 * 1000, EditorUtilities.smethod_3311(100, 0.3, 101.325, 288.15), 1);
			Assert.Equal(EditorUtilities.smethod_3310(0.2), EditorUtilities.smethod_3310(0.52), 12);
			Assert.True(EditorUtilities.smethod_3310(0.9) < EditorUtilities.smethod_3310(0.6));
			Assert.Equal(0.0, EditorUtilities.smethod_3310(1.0));
			Assert.Equal(0.0, EditorUtilities.smethod_3312(10, 1.0, 101.325, 288.15));
			Assert.Equal(250.0, EditorUtilities.smethod_3312(EditorUtilities.smethod_3311(250, 0.8, 101.325, 288.15), 0.8, 101.325, 288.15), 9);
		}

		[Fact]
		public void FillDrawsStraightLinesAlongTheAxisAndSmoothingAveragesNeighbours()
		{
			ns3.Class1012 table = new ns3.Class1012(new object[] { 0.0, 1.0, 3.0 }, new object[] { 0.0, 1.0, 2.0 }, new object[3, 3], null);
			double[,] block = { { 0, 0, 6 }, { 9, 9, 9 }, { 30, 0, 0 } };
			EditorUtilities.smethod_3300(block, table, new[] { 0, 0, 2, 2 }, true, false);
			Assert.Equal(new double[] { 10, 0, 4 }, new[] { block[1, 0], block[1, 1], block[1, 2] });
			EditorUtilities.smethod_3300(block, table, new[] { 0, 0, 2, 2 }, false, true);
			Assert.Equal(3.0, block[0, 1]);
			double[,] smooth = EditorUtilities.smethod_3301(new double[,] { { 0, 3, 0 } }, false, true);
			Assert.Equal(new double[] { 0, 1, 0 }, new[] { smooth[0, 0], smooth[0, 1], smooth[0, 2] });
		}
			[Fact]
		public void SlaveDataIsAddedToEachMasterAndPairsUpWhenTheSavedTuneIsOpenedAgain()
		{
			ProjectModel project = MakeTune();
			project.class3179_0.ilist_0[0].ilist_0[0].byte_0[7] = 0x5A;
			Assert.True(new ns19.SlaveDataWriter().method_0(project));
			Assert.Null(project.ilist_0[0].class23_1);
			string path = System.IO.Path.GetTempFileName();
			try
			{
				Assert.True(new ModuleExporter().method_3(project.class3179_0, path));
				ParseResult<DeviceList>.ParseOutcome outcome = new ModuleExporter().method_1(System.IO.File.ReadAllBytes(path));
				ProjectModel reopened = new ProjectModel(outcome.gparam_0);
				Assert.Single(reopened.ilist_0);
				Assert.Equal("0 Slave", reopened.ilist_0[0].class23_1.string_0);
				Assert.Equal(0x5A, reopened.ilist_0[0].class23_1.class1015_0.ilist_0[0].byte_0[7]);
				Assert.False(new ns19.SlaveDataWriter().method_0(reopened));
			}
			finally
			{
				System.IO.File.Delete(path);
			}
			Assert.False(new ns19.SlaveDataWriter().method_0(null));
		}
			private static ProjectModel MakeVeTune()
		{
			double[] rpms = { 800, 3200, 5600 };
			double[] one = { 0 };
			DataSource c0 = Table(2400, 0x8000, "%", 0.01, rpms, "rpm", one, "");
			c0.double_1 = -100;
			DataSource c1 = Table(2401, 0x8010, "", 1e-4, rpms, "rpm", one, "");
			c1.double_1 = -2;
			DataSource c2 = Table(2402, 0x8020, "", 1e-6, rpms, "rpm", one, "");
			c2.double_1 = -0.02;
			return MakeTune(Tuple.Create(c0, new double[,] { { 10 }, { 10 }, { 10 } }), Tuple.Create(c1, new double[,] { { 0.8 }, { 0.8 }, { 0.8 } }), Tuple.Create(c2, new double[,] { { -0.002 }, { -0.002 }, { -0.002 } }));
		}

		[Fact]
		public void VirtualVeShowsTheCoefficientTablesAsVeAndRefitsTheEditedRpm()
		{
			DataModel model = MakeVeTune().ilist_0[0].class23_0;
			using (ns9.Form8 form = new ns9.Form8(model))
			{
				Assert.Equal("All cylinders", form.ConfigurationBox.Text);
				// 50 kPa, 800 rpm: 10 + 0.8 * 50 - 0.002 * 2500.
				Assert.Equal(45.0, form.TableControl.c1FlexGrid_0[5, 2]);
				Assert.Equal(800.0, EditorUtilities.smethod_1985(form.TableControl, 0, 2));
				form.TableControl.c1FlexGrid_0[5, 2] = "55";
				Assert.True(form.SaveButton.Enabled);
				form.OnRecalculateClick(null, EventArgs.Empty);
				Assert.False(form.SaveButton.Enabled);
				Assert.True((double)form.TableControl.c1FlexGrid_0[5, 2] > 45.0);
			}
			DataSource c0 = EditorUtilities.smethod_1429(model, 2400);
			Assert.NotEqual(10.0, c0.method_0(model.class1015_0, 0, 0), 6);
			Assert.Equal(10.0, c0.method_0(model.class1015_0, 1, 0), 6);
		}

		[Fact]
		public void CoefficientFitIsExactForAQuadraticAndNeedsAChangeAndThreeRows()
		{
			double[] c = ns9.CoefficientTableCalculator.smethod_0(new double[] { 20, 40, 60, 80 }, new double[] { 25.2, 38.8, 50.8, 61.2 });
			Assert.Equal(10.0, c[0], 6);
			Assert.Equal(0.8, c[1], 6);
			Assert.Equal(-0.002, c[2], 6);
			DataModel model = MakeVeTune().ilist_0[0].class23_0;
			ns9.CoefficientTableCalculator calculator = new ns9.CoefficientTableCalculator(model);
			ns3.Calculation<double, int> table = new ns3.Calculation<double, int>(new[] { 20, 40, 60 }, new[] { 800, 1600 }, new double[3, 2]);
			Assert.False(calculator.method_0(ns9.ConfigurationKind.const_0, table, new bool[3, 2]));
			Assert.False(calculator.method_0(ns9.ConfigurationKind.const_1, table, new bool[,] { { true, false }, { false, false }, { false, false } }));
			ns3.Calculation<double, int> twoRows = new ns3.Calculation<double, int>(new[] { 20, 40 }, new[] { 800 }, new double[2, 1]);
			Assert.False(calculator.method_0(ns9.ConfigurationKind.const_0, twoRows, new bool[,] { { true }, { true } }));
		}
	}
}
