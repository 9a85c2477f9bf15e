using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class ScreenCoverageTests
	{
		private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		private static object Call(object target, string name, params object[] args)
		{
			return target.GetType().GetMethod(name, Members, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);
		}

		private static Color PixelOf(Control control, int x, int y)
		{
			using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
			{
				control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
				return bitmap.GetPixel(x, y);
			}
		}

		private static void SameColour(Color expected, Color actual)
		{
			Assert.Equal(expected.ToArgb(), actual.ToArgb());
		}

		[Fact]
		public void BackgroundPanelPaintsItsResetColour()
		{
			using (BackgroundPanel panel = new BackgroundPanel())
			{
				panel.Size = new Size(20, 20);
				panel.BackColor = Color.Red;
				panel.ResetBackColor();
				SameColour(SystemColors.ControlLight, PixelOf(panel, 10, 10));
			}
		}

		[Fact]
		public void HoverPictureBoxFramesItselfWhilePressed()
		{
			using (Form host = new Form())
			{
				host.StartPosition = FormStartPosition.Manual;
				host.Location = Point.Empty;
				HoverPictureBox box = new HoverPictureBox();
				box.Size = new Size(20, 20);
				box.BackColor = Color.White;
				host.Controls.Add(box);
				host.Show();
				Call(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				SameColour(SystemColors.ControlText, PixelOf(box, 0, 0));
				SameColour(SystemColors.ControlText, PixelOf(box, 1, 1));
				Call(box, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				SameColour(Color.White, PixelOf(box, 0, 0));
			}
		}
	}
}
