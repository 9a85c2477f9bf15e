using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class SystemReportTests
	{
		// The report's progress sink: the status bar shows the text after its prefix and the bar
		// the percent, clamped at 100. (The report itself is built on Shown from Windows timer and
		// registry calls, which Mono on Linux does not have.)
		[Fact]
		public void SystemReportShowsTheProgressItIsGiven()
		{
			using (SystemReportForm form = new SystemReportForm(null, null))
			{
				StatusStrip statusStrip = form.Controls.OfType<StatusStrip>().Single();
				form.Report(new Tuple<int, string>(150, "reading profiles"));
				Assert.Equal("Work in progress... reading profiles", statusStrip.Items["toolStripStatusLabel"].Text);
				Assert.Equal(100, ((ToolStripProgressBar)statusStrip.Items["toolStripProgressBar"]).Value);
				((IProgress<string>)form).Report("done");
				Assert.Equal("Work in progress... done", statusStrip.Items["toolStripStatusLabel"].Text);
			}
		}
	}
}
