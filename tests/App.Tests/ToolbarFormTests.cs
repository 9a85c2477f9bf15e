using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class ToolbarFormTests
	{
		[Fact]
		public void PatternDropsCodesAndMarkedWordsAndNeedsEverySegment()
		{
			PatternTemplate plain = new PatternTemplate(" Speed{{ABC}} raw*x ", new ObdFormulaList());
			Assert.Equal("Speed{{ABC}} raw*x", plain.Raw);
			Assert.Equal("Speed x", plain.Normalized);
			Assert.True(plain.IsResolved);
			Assert.False(new PatternTemplate("Speed [X]", new ObdFormulaList()).IsResolved);
		}
	}
}
