using System.Windows.Forms;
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

				Assert.Equal(2, dockPanel.GetPanes().Count);
				DockPanelControl document = dockPanel.GetPanes()[0];
				Assert.Same(table, document.dswf);
				Assert.Same(dockPanel.GetDockWindow(DockState.Document), document.Parent);
				Assert.True(table.Visible);
				Assert.Equal("Table 1", table.GetDockHandler().dydi());
				Assert.Equal("Values", list.GetDockHandler().dydi());
				Assert.Equal(DockState.DockLeft, list.GetDockHandler().dydu());
				Assert.True(dockPanel.GetDockWindow(DockState.DockLeft).Visible);
			}
		}
	}
}
