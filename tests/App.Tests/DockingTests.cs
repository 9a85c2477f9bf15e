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

		[Fact]
		public void DataEditorSmoothsValuesWithMoreDecimalsThanRoundingTakes()
		{
			using (Form owner = new Form())
			{
				owner.Show();
				using (DataEditorForm form = new DataEditorForm("Fuel", null, new double[] { 1, 2, 4 }, new double[] { 1, 0.1 + 0.2, 4 }, new Point2D(0, 10), new ActionItem("ms"), ViewMode.Absolute, null))
				{
					form.Show(owner);
					Button(form, "smoothButton").PerformClick();
					Assert.Equal(1.4, (double)Find<C1FlexGrid>(form)[0, 1], 9);
				}
			}
		}

		[Fact]
		public void DataEditorFactorViewOffersNoEdits()
		{
			using (Form owner = new Form())
			{
				owner.Show();
				using (DataEditorForm form = new DataEditorForm("Fuel", null, new double[] { 1, 2, 4 }, new double[] { 1, 2.5, 4 }, new Point2D(0, 0), new ActionItem("ms"), ViewMode.Factor, new double[] { 1, 2, 3 }))
				{
					form.Show(owner);
					Assert.False(Button(form, "setButton").Enabled);
					Assert.False(Button(form, "multiplyButton").Enabled);
				}
			}
		}

		private static ToolStripButton Button(DataEditorForm form, string name)
		{
			return (ToolStripButton)typeof(DataEditorForm).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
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
