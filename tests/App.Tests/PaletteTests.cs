using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class PaletteTests
	{
		[Fact]
		public void ThemedRendererPaintsAToolStripAndACheckedButtonInThePalettesColours()
		{
			ServiceHost3 palette = new ServiceHost3(new ServiceBuilder());
			ThemedToolStripRenderer renderer = new ThemedToolStripRenderer(palette);
			using (ToolStrip strip = new ToolStrip { AutoSize = false, Size = new Size(120, 30) })
			using (Bitmap bitmap = new Bitmap(120, 30))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				ToolStripButton button = new ToolStripButton { AutoSize = false, Size = new Size(24, 24), Checked = true };
				strip.Items.Add(button);
				renderer.DrawToolStripBackground(new ToolStripRenderEventArgs(graphics, strip));
				renderer.DrawToolStripBorder(new ToolStripRenderEventArgs(graphics, strip));
				Assert.Equal(palette.dygb().xuz().ToArgb(), bitmap.GetPixel(60, 15).ToArgb());
				Assert.Equal(palette.dygb().xva().ToArgb(), bitmap.GetPixel(0, 15).ToArgb());

				renderer.DrawButtonBackground(new ToolStripItemRenderEventArgs(graphics, button));
				Assert.Equal(palette.dygc().bxbw().ToArgb(), bitmap.GetPixel(10, 10).ToArgb());
				Assert.Equal(palette.dygc().bxbx().ToArgb(), bitmap.GetPixel(0, 10).ToArgb());
			}
		}
	}
}
