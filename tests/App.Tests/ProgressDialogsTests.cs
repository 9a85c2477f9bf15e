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
	}
}
