using System;
using System.Linq;
using Xunit;

namespace App.Tests
{
	public class ProgressDialogsTests
	{
		[Fact]
		public void WriteDialogShowsARowPerControllerAndRefusesWithoutALicence()
		{
			ns60.DeviceList tune = new ns60.DeviceList("test");
			ns60.Device ecm = new ns60.Device(ns60.ItemKind.const_39, ns15.ModuleKind.const_4, "1G1YY22GXW5100001", "12345678", "12212156");
			ecm.ilist_0.Add(new ns60.ModuleEntry(0x8000, new byte[64]));
			tune.ilist_0.Add(ecm);
			using (App.Indexes.ProgressDialog dialog = new App.Indexes.ProgressDialog(new ns60.ConnectionWrapper(new Stubs.VehicleInterface()), new Stubs.ConverterHost(), tune, "tune.bin"))
			{
				dialog.Show();
				Assert.Single(dialog.Controls.OfType<ns47.Control21>());
				dialog.OnStartClick(dialog.startButton, EventArgs.Empty);
				Assert.StartsWith("License not found", dialog.log.MessageLabel.Text);
				Assert.True(dialog.startButton.Enabled);
				dialog.Hide();
			}
		}

		private sealed class KeptLog : Metrics.ILogger
		{
			internal readonly System.Collections.Generic.List<string> Lines = new System.Collections.Generic.List<string>();

			public void Log(string message)
			{
				Lines.Add(message);
			}
		}

		[Fact]
		public void LicensedWorkIsRefusedWithoutALicenceAndTheFormCloses()
		{
			Sessions2.LicenseModel model = new Sessions2.LicenseModel(new Discovery.LicenseRequest("patch"), new[] { new Buffers.PromptRequest(Buffers.PromptRequest.PromptKind.Text, "Name?", 50) });
			KeptLog log = new KeptLog();
			using (Dialogs.ProgressForm form = new Dialogs.ProgressForm(model, new Transport.TextSource("1G1YY22GXW5100001"), log))
			{
				Assert.Equal(System.Windows.Forms.DialogResult.Cancel, form.ShowDialog());
			}
			Assert.Empty(model.Answers);
			Assert.Equal("Work refused: no licence for it.", Assert.Single(log.Lines));
		}
	}
}
