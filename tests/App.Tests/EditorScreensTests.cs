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
			tune.dictionary_0[SettingKey.Note] = "first note";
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
				form.Show();
				ns50.SettingItemControl row = Find<ns50.SettingItemControl>(form);
				Assert.Equal("0x00000000", row.valueLabel.Text);
				Assert.Equal("1 bytes", row.unitLabel.Text);
				row.enabledCheckBox.Checked = true;
				form.OnOkClicked(form.okButton, System.EventArgs.Empty);
				form.Close();
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
			Assert.Equal(new byte[] { 9, 2, 3, 4 }, tune.class3179_0.ilist_0[0].ilist_0[0].byte_0);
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
			Assert.Equal(1, tune.class3179_0.ilist_0[0].ilist_0[0].byte_0[0]);
		}

		[Fact]
		public void SegmentsOnlyDifferAtTheSameAddressAndLength()
		{
			ProjectModel tune = new ProjectModel(MakeTune(1));
			DeviceList comparison = MakeTune(1);
			comparison.ilist_0[0].ilist_0[1] = new ModuleEntry(0x8000, new byte[] { 0, 0, 0 });
			Assert.Empty(new ns34.SettingItemList(tune, comparison).items);
		}
	}
}
