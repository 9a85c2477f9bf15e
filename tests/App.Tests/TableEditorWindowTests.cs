using Xunit;

namespace App.Tests
{
	public class TableEditorWindowTests
	{
		[Fact]
		public void TableEditorWindowNeedsATableToShow()
		{
			// A tune without table entries has no table to show first.
			DescriptorSet tune = new DescriptorSet();
			Assert.Throws<System.ArgumentOutOfRangeException>(() => new MainForm(tune));
		}
	}
}
