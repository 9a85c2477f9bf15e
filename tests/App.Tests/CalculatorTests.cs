using System;
using System.Linq;
using System.Windows.Forms;
using ns15;
using ns60;
using Xunit;

namespace App.Tests
{
	public class CalculatorTests
	{
		private static void Type(TextBox box, string text, KeyEventHandler handler)
		{
			box.Text = text;
			handler(box, new KeyEventArgs(Keys.None));
		}

		[Fact]
		public void UnitConverterConvertsEachRowAsItIsTyped()
		{
			using (ns38.UnitConverterForm form = new ns38.UnitConverterForm())
			{
				Type(form.ValueBox1, "1", form.OnValue0KeyDown);
				Assert.Equal("61.0237441", form.ValueBox0.Text);
				Type(form.ValueBox3, "100", form.OnValue3KeyDown);
				Assert.Equal("212", form.ValueBox2.Text);
				Assert.Equal("373.15", form.ValueBox4.Text);
				Type(form.ValueBox5, "100", form.OnValue6KeyDown);
				Assert.Equal("14.5037738", form.ValueBox6.Text);
			}
		}

		[Fact]
		public void UnitConverterTakesAnEntryThatDoesNotParseAsZero()
		{
			using (ns38.UnitConverterForm form = new ns38.UnitConverterForm())
			{
				Type(form.ValueBox2, "abc", form.OnValue4KeyDown);
				Assert.Equal("-17.7777778", form.ValueBox3.Text);
				Type(form.ValueBox0, "", form.OnValue1KeyDown);
				Assert.Equal("0", form.ValueBox1.Text);
			}
		}

		[Fact]
		public void UnitConverterConvertsBetweenTheChosenUnits()
		{
			using (ns38.UnitConverterForm form = new ns38.UnitConverterForm())
			{
				form.SourceCombo.SelectedIndex = 2;
				form.FirstCombo.SelectedIndex = 1;
				form.SecondCombo.SelectedIndex = 2;
				form.ValueBox11.Text = "29.92";
				Assert.Equal("14.6953337", form.ValueBox12.Text);
				Assert.Equal("Inches of mercury (inHg)", form.FirstCombo.Text);
			}
		}

		private static ProjectModel MakeTune(int controllers)
		{
			DeviceList tune = new DeviceList("test 1.0");
			for (int i = 0; i < controllers; i++)
			{
				Device ecm = new Device(ItemKind.const_39, ModuleKind.const_4, "1G1YY22G965100001", "SN42", "12345678");
				ecm.ilist_0.Add(new ModuleEntry(0x0, new byte[16]));
				tune.ilist_0.Add(ecm);
			}
			return new ProjectModel(tune);
		}

		[Fact]
		public void DataViewerListsEachMasterAndSlave()
		{
			ProjectModel project = MakeTune(2);
			ns7.ItemPair first = project.ilist_0[0];
			project.ilist_0[0] = new ns7.ItemPair(first.master, new DataModel(new Device(first.master.device), "0 Slave"));
			using (ns16.Form7 form = new ns16.Form7(project))
			{
				Assert.Equal(new[] { "0 Master", "0 Slave", "1 Master" }, form.PairComboBox.Items.Cast<object>().Select(x => x.ToString()).ToArray());
				Assert.Equal(0, form.PairComboBox.SelectedIndex);
			}
			using (ns16.Form7 form = new ns16.Form7(MakeTune(0)))
			{
				Assert.Equal(-1, form.PairComboBox.SelectedIndex);
			}
		}

		[Fact]
		public void UserParametersShowNothingWithoutALicence()
		{
			using (ns25.Form14 form = new ns25.Form14(MakeTune(1)))
			{
				form.Show();
				// The window's first display: the segment list is filled only behind the gate.
				typeof(Form).GetMethod("OnShown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { EventArgs.Empty });
				Assert.Equal(0, form.segmentTree.Nodes.Count);
				Assert.False(form.recentFilesButton.Enabled);
				Assert.False(form.propertiesButton.Enabled);
			}
		}
	}
}
