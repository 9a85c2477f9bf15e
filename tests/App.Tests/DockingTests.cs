using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.Chart;
using C1.Win.FlexGrid;
using Xunit;

namespace App.Tests
{
	public class DockingTests
	{
		[Fact]
		public void DockPanelShowsItsContentsInPanes()
		{
			using (Form host = new Form())
			{
				DockPanel dockPanel = new DockPanel();
				dockPanel.Dock = DockStyle.Fill;
				host.Controls.Add(dockPanel);
				DockContentForm table = new DockContentForm();
				table.Text = "Table 1";
				DockContentForm list = new DockContentForm();
				list.TabText = "Values";
				table.Show(dockPanel, DockState.Document);
				list.Show(dockPanel, DockState.DockLeft);
				host.Show();
				DockContentForm tool = new DockContentForm();
				tool.Show(dockPanel, DockState.Float);

				Assert.Equal(3, dockPanel.GetPanes().Count);
				DockPanelControl document = dockPanel.GetPanes()[0];
				Assert.Same(table, document.dswf);
				Assert.Same(dockPanel.GetDockWindow(DockState.Document), document.Parent);
				Assert.True(table.Visible);
				Assert.Equal("Table 1", table.__nba51b5fb8e96770f33b8bb07().dydi());
				Assert.Equal("Values", list.__nba51b5fb8e96770f33b8bb07().dydi());
				Assert.Equal(DockState.DockLeft, list.__nba51b5fb8e96770f33b8bb07().dydu());
				Assert.True(dockPanel.GetDockWindow(DockState.DockLeft).Visible);
				WindowManagerForm floatWindow = dockPanel.GetPanes()[2].GetFloatWindow();
				Assert.True(floatWindow.Visible);
				Assert.Same(host, floatWindow.Owner);
				Assert.True(tool.__nba51b5fb8e96770f33b8bb07().cxpo());
			}
		}
		[Fact]
		public void DataEditorShowsTheValuesInItsGridAndChart()
		{
			using (Form owner = new Form())
			{
				owner.Show();
				using (DataEditorForm form = new DataEditorForm("Fuel", null, new double[] { 1, 2, 4 }, new double[] { 1, 2.5, 4 }, new Point2D(0, 10), new ActionItem("ms"), ViewMode.Absolute, null))
				{
					form.Show(owner);
					C1FlexGrid grid = Find<C1FlexGrid>(form);
					Assert.Equal(3, grid.Cols.Count);
					Assert.Equal(2.5, (double)grid[0, 1]);
					FlexChart chart = Find<FlexChart>(form);
					Assert.Equal("ms", chart.AxisY.Title);
					Assert.Equal(new PointF(1, 2.5f), ((IList<PointF>)chart.Series[0].DataSource)[1]);
					Assert.Equal("Fuel", form.Text);
					Assert.False(form.HasChanges());
				}
			}
		}

		[Fact]
		public void DataEditorOffsetViewShowsTheDifferenceFromTheReference()
		{
			using (Form owner = new Form())
			{
				owner.Show();
				using (DataEditorForm form = new DataEditorForm("Fuel", null, new double[] { 1, 2, 4 }, new double[] { 1, 2.5, 4 }, new Point2D(0, 0), new ActionItem("ms"), ViewMode.Offset, new double[] { 1, 2, 3 }))
				{
					form.Show(owner);
					C1FlexGrid grid = Find<C1FlexGrid>(form);
					Assert.Equal(new object[] { 0.0, 0.5, 1.0 }, new object[] { grid[0, 0], grid[0, 1], grid[0, 2] });
					Assert.True(grid.AllowEditing);
				}
			}
		}

		private static T Find<T>(Control parent) where T : Control
		{
			foreach (Control control in parent.Controls)
			{
				T found = control as T ?? Find<T>(control);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}
}
