using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class PanelsTests
	{
		[Fact]
		public void GradientPanelPaintsItsGradientAndSlidesOutTheClickedTab()
		{
			using (Form host = new Form())
			{
				DockPanel dockPanel = new DockPanel();
				dockPanel.Dock = DockStyle.Fill;
				host.Controls.Add(dockPanel);
				DockContentForm output = new DockContentForm();
				output.Text = "Output";
				output.Show(dockPanel, DockState.DockLeftAutoHide);
				DockContentForm values = new DockContentForm();
				values.Text = "Values";
				values.Show(dockPanel, DockState.DockTopAutoHide);
				dockPanel.Appearance.Theme.Background.StartColor = Color.Red;
				dockPanel.Appearance.Theme.Background.EndColor = Color.Red;
				Descriptors.GradientPanel panel = new Descriptors.GradientPanel(dockPanel);
				panel.Size = new Size(300, 200);
				host.Controls.Add(panel);
				host.Show();
				panel.PerformLayout();

				using (Bitmap bitmap = new Bitmap(300, 200))
				{
					panel.DrawToBitmap(bitmap, new Rectangle(0, 0, 300, 200));
					Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(150, 100).ToArgb());
					// The left tab's line runs down the strip's outer edge.
					Assert.Equal(SystemColors.ControlDark.ToArgb(), bitmap.GetPixel(1, 40).ToArgb());
				}
				// The left strip starts below the top one; its first tab sits just under the top strip.
				int thickness = panel.GetPreferredHeight();
				MethodInfo mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
				mouseDown.Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Left, 1, thickness / 2, thickness + 10, 0) });
				Assert.Same(output, dockPanel.dsys);
				mouseDown.Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Left, 1, thickness + 10, thickness / 2, 0) });
				Assert.Same(values, dockPanel.dsys);
			}
		}
	}
}
