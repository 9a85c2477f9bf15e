using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class ReportScreensTests
	{
		private static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true)[0];
		}

		[Fact]
		public void SettingsPanelShowsItsTemplate()
		{
			using (Form form = new Form())
			{
				SettingsPanel panel = new SettingsPanel(new ReportTemplate("Boost target", "6G1EK52F85L123456", "0x1C40", new System.Drawing.Size(16, 12)));
				form.Controls.Add(panel);
				form.Show();
				Assert.Equal("Boost target", Find<Label>(panel, "label2").Text);
				Assert.Equal("6G1EK52F85L123456", Find<Label>(panel, "label4").Text);
				Assert.Equal("0x1C40", Find<TextBox>(panel, "valueTextBox").Text);
			}
		}
	}
}
