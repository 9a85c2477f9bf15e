using System;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class DeviceDialogsTests
	{
		private static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true)[0];
		}

		[Fact]
		public void OptionsFormOpensOnSecondsAndRawValues()
		{
			using (OptionsForm form = new OptionsForm(new SessionRecord(), default(SeriesSet), "Log", null, null))
			{
				form.Show();
				Assert.NotNull(form.Icon);
				Assert.True(Find<RadioButton>(form, "radioButtonForSeconds").Checked);
				Assert.True(Find<RadioButton>(form, "radioButtonForRaw").Checked);
				Assert.False(Find<CheckBox>(form, "checkBoxForCounter").Checked);
				form.Close();
			}
		}
	}
}
