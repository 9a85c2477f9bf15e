using System;
using System.IO;
using ns3;
using ns60;
using Xunit;

namespace App.Tests
{
	public class StartTests
	{
		private readonly string displayPath;

		private readonly string suitePath;

		public StartTests()
		{
			// The stores write to the paths set here, so the tests leave the user's Documents alone.
			string folder = Path.Combine(Path.GetTempPath(), "start-tests-" + Guid.NewGuid().ToString("N"));
			this.displayPath = Path.Combine(folder, "Settings.txt");
			this.suitePath = Path.Combine(folder, "Suite.txt");
			DisplaySettings.string_0 = this.displayPath;
			SuiteSettings.string_0 = this.suitePath;
		}

		[Fact]
		public void FirstRunChoiceIsStoredAsTheStartupMode()
		{
			// As MainForm.OnShown does it: preselect, let the user choose, store the choice.
			using (ns11.Form3 form = new ns11.Form3())
			{
				EditorUtilities.smethod_2135(form, DisplaySettings.DisplayMode.const_2);
				EditorUtilities.smethod_1996(form, false);
				form.ModeOneButton.Checked = true;
				form.ShareModeCheckBox.Checked = true;
				EditorUtilities.smethod_2725().method_14(EditorUtilities.smethod_2886(form));
				EditorUtilities.smethod_47().method_0(EditorUtilities.smethod_178(form));
			}
			Assert.Equal(DisplaySettings.DisplayMode.const_1, DisplaySettings.smethod_0(this.displayPath).displayMode_0);
			Assert.True(SuiteSettings.smethod_0(this.suitePath).bool_0);
		}

		[Fact]
		public void SettingsDialogSavesAChangedSettingOnOk()
		{
			bool reopen = EditorUtilities.smethod_3020(EditorUtilities.smethod_2725());
			using (Form44 form = new Form44())
			{
				form.ReopenLastCheckBox.Checked = !reopen;
				form.SuiteInfoCheckBox.Checked = true;
				form.OkButton_Click(form.OkButton, EventArgs.Empty);
			}
			DisplaySettings stored = DisplaySettings.smethod_0(this.displayPath);
			Assert.Equal(!reopen, stored.bool_2);
			Assert.Equal(1, stored.int_0 & 1);
		}
	}
}
