using System.IO;
using System.Windows.Forms;
using ns0;
using ns15;
using ns60;
using Xunit;

namespace App.Tests
{
	using MainForm = ns0.MainForm;

	public class MainFormTests
	{
		private static string WriteTune()
		{
			DeviceList tune = new DeviceList("test 1.0");
			Device ecm = new Device(ItemKind.const_39, ModuleKind.const_4, "1G1YY22G965100001", "SN42", "12345678");
			ecm.ilist_0.Add(new ModuleEntry(0x0, new byte[256]));
			tune.ilist_0.Add(ecm);
			string path = Path.GetTempFileName();
			Assert.True(new ModuleExporter().WriteFile(tune, path));
			return path;
		}

		[Fact]
		public void MainWindowOpensTheTuneAndClosesIt()
		{
			string path = WriteTune();
			try
			{
				using (MainForm form = new MainForm(new[] { path }))
				{
					form.OpenTune(path, null);
					Assert.NotNull(form.currentTune);
					Assert.Equal(path, form.currentTunePath);
					Assert.True(form.MenuItem7.Enabled);
					Assert.Contains(Path.GetFileName(path), form.Text);
					Assert.Equal(path, EditorUtilities.GetRecentFiles(EditorUtilities.GetDisplaySettings())[0]);
					form.CloseTune(null, null);
					Assert.Null(form.currentTune);
					Assert.False(form.MenuItem7.Enabled);
				}
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void SavingAChangedTuneKeepsTheVersionItReplacesInTheHistory()
		{
			string path = WriteTune();
			try
			{
				using (MainForm form = new MainForm(new[] { path }))
				{
					form.OpenTune(path, null);
					form.currentTune.class3179_0.ilist_0[0].ilist_0[0].data[5] = 1;
					form.SaveTune(null, null);
					form.SaveTune(null, null);
					form.currentTune.class3179_0.ilist_0[0].ilist_0[0].data[5] = 2;
					form.SaveTune(null, null);
					form.CloseTune(null, null);
				}
				DeviceList saved = new ModuleExporter().method_1(File.ReadAllBytes(path)).gparam_0;
				Assert.Equal(2, EditorUtilities.GetHistoryEvents(saved.timestampedList_0).Length);
				Assert.Equal(0, EditorUtilities.GetHistoryVersion(saved, 0).ilist_0[0].ilist_0[0].data[5]);
				Assert.Equal(1, EditorUtilities.GetHistoryVersion(saved, 1).ilist_0[0].ilist_0[0].data[5]);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void WindowMenuClosesAllOpenWindows()
		{
			using (MainForm form = new MainForm(new string[0]))
			{
				Form child = new Form { MdiParent = form };
				child.Show();
				form.MenuItem67.PerformClick();
				Assert.True(child.IsDisposed);
				Assert.Empty(form.MdiChildren);
			}
		}
	}
}
