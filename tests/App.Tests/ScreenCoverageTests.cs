using System;
using System.Collections.Generic;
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

		private static DockPanel NewDockPanel(Form host)
		{
			DockPanel dockPanel = new DockPanel();
			dockPanel.Dock = DockStyle.Fill;
			host.Size = new Size(400, 300);
			host.Controls.Add(dockPanel);
			return dockPanel;
		}

		private static DockContentForm NewContent(string text)
		{
			DockContentForm content = new DockContentForm();
			content.Text = text;
			return content;
		}

		[Fact]
		public void DockSplittersPaintInTheThemeColours()
		{
			using (Form host = new Form())
			{
				DockPanel dockPanel = NewDockPanel(host);
				NewContent("Values").Show(dockPanel, DockState.DockLeft);
				host.Show();
				SplitterControl windowSplitter = dockPanel.GetDockWindow(DockState.DockLeft).Controls.OfType<SplitterControl>().Single();
				Assert.Equal(DockStyle.Right, windowSplitter.Dock);
				Assert.Equal(4, windowSplitter.Width);
				Assert.Equal(Cursors.VSplit, windowSplitter.Cursor);
				SameColour(SystemColors.ControlDarkDark, PixelOf(windowSplitter, 0, 10));

				BackgroundPanel2 paneSplitter = (BackgroundPanel2)dockPanel.GetPanes()[0].GetHostComponent();
				paneSplitter.Size = new Size(20, 4);
				paneSplitter.BackColor = Color.Red;
				paneSplitter.Side = AnchorSide.Top;
				SameColour(SystemColors.Control, PixelOf(paneSplitter, 10, 2));
			}
		}

		[Fact]
		public void DoubleClickOnAPaneCaptionFloatsThePaneAndDocksItBack()
		{
			using (Form host = new Form())
			{
				DockPanel dockPanel = NewDockPanel(host);
				NewContent("Values").Show(dockPanel, DockState.DockLeft);
				host.Show();
				DockPanelControl pane = dockPanel.GetPanes()[0];
				ClickableControl caption = pane.GetCaptionControl();
				object[] doubleClick = { Message.Create(caption.Handle, 0x0203, IntPtr.Zero, IntPtr.Zero) };
				typeof(ClickableControl).GetMethod("WndProc", Members).Invoke(caption, doubleClick);
				Assert.Equal(DockState.Float, pane.CurrentState);
				Assert.True(pane.GetFloatWindow().Visible);
				typeof(ClickableControl).GetMethod("WndProc", Members).Invoke(caption, doubleClick);
				Assert.Equal(DockState.DockLeft, pane.CurrentState);
				Assert.Same(dockPanel.GetDockWindow(DockState.DockLeft), pane.Parent);
			}
		}

		[Fact]
		public void PaneTabStripNamesItsTabsToAccessibility()
		{
			using (Form host = new Form())
			{
				DockPanel dockPanel = NewDockPanel(host);
				NewContent("Table 1").Show(dockPanel, DockState.Document);
				host.Show();
				CustomControlBase strip = dockPanel.GetPanes()[0].GetContentControl();
				AccessibleObject tabs = strip.AccessibilityObject;
				Assert.Equal(AccessibleRole.PageTabList, tabs.Role);
				Assert.Equal(1, tabs.GetChildCount());
				Assert.Equal("Table 1", tabs.GetChild(0).Name);
				Point inside = strip.PointToScreen(new Point(strip.Width / 2, strip.Height / 2));
				Assert.Equal("Table 1", tabs.HitTest(inside.X, inside.Y).Name);
				Assert.Null(tabs.HitTest(inside.X, inside.Y + strip.Height));
			}
		}

		private sealed class ContentLister : DockContainerBase
		{
			internal static List<IShutdownNotifier> Contents(DockPanelControl pane)
			{
				return new PaneCollection(pane).Select(p => p.Content).ToList();
			}
		}

		private sealed class SideLister : AutoHideStripBase
		{
			internal static List<DockPanelControl> Panes(DockPanel dockPanel, DockState side)
			{
				return new AutoHideCollection(dockPanel, side).Select(s => s.Pane).ToList();
			}
		}

		[Fact]
		public void DockContainersListThePanesOfTheirSide()
		{
			using (Form host = new Form())
			{
				DockPanel dockPanel = NewDockPanel(host);
				DockContentForm left = NewContent("Left");
				left.Show(dockPanel, DockState.DockLeftAutoHide);
				NewContent("Right").Show(dockPanel, DockState.DockRightAutoHide);
				host.Show();
				DockPanelControl leftPane = dockPanel.GetPanes()[0];
				Assert.Equal(new[] { leftPane }, SideLister.Panes(dockPanel, DockState.DockLeftAutoHide));
				Assert.Empty(SideLister.Panes(dockPanel, DockState.DockTopAutoHide));
				Assert.Equal(new IShutdownNotifier[] { left }, ContentLister.Contents(leftPane));
			}
		}
	}
}
