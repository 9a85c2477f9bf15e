using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class ToolbarFormTests
	{
		[Fact]
		public void ToolbarShowsItsButtonsStyled()
		{
			using (ToolbarForm form = new ToolbarForm())
			{
				form.Show();
				ToolStrip strip = form.Controls.OfType<ToolStrip>().Single();
				ToolStripButton[] buttons = strip.Items.OfType<ToolStripButton>().ToArray();
				Assert.Equal(7, buttons.Length);
				// The two large buttons share one 14-point bold font, the three small ones an 11-point one.
				Assert.Same(buttons[0].Font, buttons[1].Font);
				Assert.Equal(14f, buttons[0].Font.Size);
				Assert.True(buttons[0].Font.Bold);
				Assert.Same(buttons[2].Font, buttons[4].Font);
				Assert.Equal(11f, buttons[2].Font.Size);
				// The icons are drawn at the strip's scaling width.
				Assert.Equal(strip.ImageScalingSize.Width, buttons[5].Image.Width);
				Assert.Equal(strip.ImageScalingSize.Width, buttons[6].Image.Width);
			}
		}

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
