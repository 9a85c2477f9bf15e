using Xunit;

namespace App.Tests
{
	public class MainForm4Tests
	{
		[Fact]
		public void TableEditorWindowNeedsAtLeastOneLog()
		{
			// A tune without table entries offers no log, and the window cannot select the first.
			DescriptorSet tune = new DescriptorSet();
			Assert.Throws<System.ArgumentOutOfRangeException>(() => new MainForm4(tune));
		}
	}
}
