using System;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class OutsideTests
	{
		public OutsideTests()
		{
			// The vehicle settings the screens write go to a file of the tests'.
			ns29.VehicleSettings.filePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "outside-tests-vehicles.txt");
		}

		[Fact]
		public void ValidatedExportShowsTheConverterHostsRefusal()
		{
			// The converter stand-in makes only .bin files; the validated export's format is refused.
			ns60.DeviceList tune = new ns60.DeviceList("test");
			using (ns12.Form5 form = new ns12.Form5(tune, "tune.bin", ns27.ExportMode.FileFormat.const_5, new ns64.ConvertOptions()))
			{
				RunUntilDone(form);
				Assert.Equal("Not supported.", form.ErrorLabel.Text);
			}
		}

		[Fact]
		public void RegisteringATunesControllerForExportIsRefusedWithoutALicence()
		{
			ns60.DeviceList tune = new ns60.DeviceList("test");
			tune.ilist_0.Add(new ns60.Device(ns60.ItemKind.const_39, ns15.ModuleKind.const_4, "VIN", "1234", "OS"));
			using (ns9.Form1 form = new ns9.Form1("tune.bin", tune, false, true))
			{
				form.Show();
				Assert.Equal("Not registered", form.ControllerView.Items[0].SubItems[2].Text);
				form.ControllerView.Items[0].Selected = true;
				form.OnRegisterClick(form.RegisterButton, EventArgs.Empty);
				Assert.StartsWith("License not found", form.MessageLabel.Text);
				Assert.False(ns60.EditorUtilities.smethod_847(tune, ns60.EditorUtilities.smethod_1676(ns60.EditorUtilities.GetVehicleSettings()), ns6.AppSession.DataFolder));
				form.Hide();
			}
		}

		[Fact]
		public void ControllerListRemovesButAddsNothingWithoutALicence()
		{
			ns27.ControllerEntry known = new ns27.ControllerEntry(ns60.ItemKind.const_39, "1234");
			using (ns35.Form34 form = new ns35.Form34(new[] { known }))
			{
				form.SerialBox.Text = "5678";
				form.OnAddClick(form.AddButton, EventArgs.Empty);
				Assert.StartsWith("License not found", form.MessageLabel.Text);
				Assert.Equal(new[] { known }, form);
				form.EntryList.SelectedIndex = 0;
				form.OnRemoveClick(form.RemoveButton, EventArgs.Empty);
				Assert.Empty(form);
			}
		}

		[Fact]
		public void VehicleInfoListsTheRegisteredControllers()
		{
			ns27.ControllerEntry known = new ns27.ControllerEntry(ns60.ItemKind.const_39, "1234");
			string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "outside-tests-archive");
			ns50.ArchiveWriter archive = new ns50.ArchiveWriter(folder);
			archive.dictionary_0[ns60.EditorUtilities.smethod_1080(known)] = new DateTime(2020, 1, 2);
			ns60.EditorUtilities.SaveArchive(archive);
			using (ns35.Form35 form = new ns35.Form35(new[] { known }, ns60.EditorUtilities.GetFirstSeenTimes(new[] { known }, folder)))
			{
				Assert.Equal("1234", form.EntryView.Items[0].SubItems[1].Text);
				Assert.Equal(new DateTime(2020, 1, 2).ToString("g"), form.EntryView.Items[0].SubItems[2].Text);
			}
		}

		[Fact]
		public void ReadingTheVehicleThroughTheInterfaceSavesATuneThatOpens()
		{
			string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "outside-tests-read-" + Guid.NewGuid().ToString("N"));
			System.IO.Directory.CreateDirectory(folder);
			ns60.EditorUtilities.SetReadFolder(ns60.EditorUtilities.GetVehicleSettings(), folder);
			string saved = null;
			using (ns52.Form41 form = NewReader(new ns60.ConnectionWrapper(new Stubs.VehicleInterface()), folder))
			{
				form.ReadCompleted = path => saved = path;
				form.Show();
				form.OnGatherInfoClick(form.gatherButton, EventArgs.Empty);
				Assert.Equal("VIN: 1G1YY22GXW5100001", form.VinLabel.Text);
				form.OnReadClick(form.readButton, EventArgs.Empty);
				Pump(() => form.actionButton.Text == "Close");
				form.Hide();
			}
			Assert.NotNull(saved);
			ns60.ParseResult<ns60.DeviceList>.ParseOutcome opened = new ns60.ModuleExporter().method_1(System.IO.File.ReadAllBytes(saved));
			Assert.Equal(ns60.ParseStatus.const_0, opened.enum19_0);
			ns15.ProjectModel tune = new ns15.ProjectModel(opened.gparam_0);
			Assert.Equal("1G1YY22GXW5100001", tune.class3179_0.ilist_0[0].GetVin());
			Assert.Equal(1, tune.class3179_0.ilist_0[0].ilist_0.Count);
		}

		[Fact]
		public void ReadingTellsWhenTheInterfaceIsMissingOrItsUpdateFails()
		{
			string folder = System.IO.Path.GetTempPath();
			using (ns52.Form41 form = NewReader(new ns60.ConnectionWrapper(null), folder))
			{
				form.Show();
				form.OnGatherInfoClick(form.gatherButton, EventArgs.Empty);
				Assert.Equal("No interface connected.", form.statusDisplay.MessageLabel.Text);
				form.Hide();
			}
			using (ns52.Form41 form = NewReader(new ns60.ConnectionWrapper(new DroppingInterface()), folder))
			{
				form.Show();
				form.OnGatherInfoClick(form.gatherButton, EventArgs.Empty);
				Assert.Equal("Interface update failed.", form.statusDisplay.MessageLabel.Text);
				form.Hide();
			}
		}

		/// <summary>
		/// An interface whose firmware must be brought up to date, and whose link drops during the update.
		/// </summary>
		private sealed class DroppingInterface : ns60.CanProtocolInterface
		{
			public override bool imethod_4() => true;
			public override ns60.ImportMode imethod_5() => ns60.ImportMode.const_5;
			public override void imethod_6() { }
			public override string imethod_7() => "20000002";
			public override string AllowsChecksum() => "1";
			public override bool FindControllers(ns60.ModuleSet found) => false;
			public override System.Collections.Generic.IList<ns60.ModuleEntry> ReadMemory(ns60.ModuleDescriptor controller, Action<int> progress, Func<bool> abort) => null;
			public override bool WriteMemory(ns60.ModuleDescriptor controller, System.Collections.Generic.IList<ns60.ModuleEntry> segments, ns60.IProcessor<ns60.ProcessResult, ns60.ProgressInfo> progress, Func<bool> abort) => false;
			internal override bool method_14(out ns60.MemoryLayout layout) { layout = null; return false; }
			internal override bool method_15(out ns60.IAttachment[] attachments) { attachments = null; return false; }
			internal override bool method_16() => true;
			internal override void method_17(IProgress<Tuple<int, string>> progress) => throw new System.IO.IOException("The link dropped.");
			internal override void method_11(ns60.Class914 firmware, IProgress<Tuple<int, string>> progress) { }
		}

		[Fact]
		public void SuiteInfoWithoutAnInterfaceSaysSo()
		{
			using (ns58.Form51 form = new ns58.Form51(new ns60.ConnectionWrapper(null), new Stubs.ConverterHost(), "test"))
			{
				form.Show();
				Assert.Equal("Status: No interface connected.", form.statusLabel.Text);
				form.Hide();
			}
		}

		[Fact]
		public void LogInSignsNobodyIn()
		{
			using (ns55.Form48 form = new ns55.Form48(new ns60.ConnectionWrapper(new Stubs.VehicleInterface())))
			{
				form.Show();
				form.OnSignInClick(form.SignInButton, EventArgs.Empty);
				Pump(() => form.SignInButton.Enabled);
				Assert.Equal("Interface: 20000001", form.InterfaceLabel.Text);
				Assert.StartsWith("Sign-in failed.", form.StatusLabel.Text);
				form.Hide();
			}
		}

		[Fact]
		public void CreditResyncIsRefusedByTheLicenceServer()
		{
			Stubs.ConverterHost host = new Stubs.ConverterHost();
			using (ns55.LicenseResyncForm form = new ns55.LicenseResyncForm(new ns60.ConnectionWrapper(new Stubs.VehicleInterface()), host, "test"))
			{
				form.Show();
				Pump(() => form.ActionButton.Text == "Close");
				Assert.Equal("Resync failed. License not found.", form.StatusLabel.Text);
				Assert.Contains("Resync failed. License not found.", host.Log);
				form.Hide();
			}
		}

		[Fact]
		public void CreditResyncWaitsForAnInterfaceUntilCanceled()
		{
			using (ns55.LicenseResyncForm form = new ns55.LicenseResyncForm(new ns60.ConnectionWrapper(null), new Stubs.ConverterHost(), "test"))
			{
				form.Show();
				Pump(() => form.StatusLabel.Text == "Please connect an MPVI interface...");
				form.OnCancelClicked(form.CancelButton, EventArgs.Empty);
				Pump(() => form.StatusLabel.Text == "Canceled.");
				Assert.Equal("Canceled.", form.StatusLabel.Text);
				form.Hide();
			}
		}

		[Fact]
		public void CreditResyncActionButtonCancelsTheRunningResync()
		{
			using (ns55.LicenseResyncForm form = new ns55.LicenseResyncForm(new ns60.ConnectionWrapper(null), new Stubs.ConverterHost(), "test"))
			{
				form.Show();
				Pump(() => form.ActionButton.Text == "Cancel");
				form.OnActionClicked(form.ActionButton, EventArgs.Empty);
				Pump(() => form.StatusLabel.Text == "Canceled.");
				Assert.Equal("Canceled.", form.StatusLabel.Text);
				form.Hide();
			}
		}

		[Fact]
		public void ChecksumsBeforeExportOnlyWhereTheTuneAllowsThem()
		{
			ns60.DeviceList list = new ns60.DeviceList("test");
			ns60.Device device = new ns60.Device(ns60.ItemKind.const_39, ns15.ModuleKind.const_4, "VIN", "1234", "OS");
			device.ilist_0.Add(new ns60.ModuleEntry(0, new byte[] { 0, 0, 1, 2, 3 }));
			list.ilist_0.Add(device);
			ns15.ProjectModel tune = new ns15.ProjectModel(list);
			Assert.False(ns60.EditorUtilities.ApplyChecksums(tune));
			list.settings[ns60.SettingKey.Checksum] = "1";
			Assert.Equal(1, (byte)ns60.EditorUtilities.ValidateChecksums(tune));
			Assert.True(ns60.EditorUtilities.ApplyChecksums(tune));
			Assert.Equal(0, (byte)ns60.EditorUtilities.ValidateChecksums(tune));
		}

		[Fact]
		public void ChangeVinChecksTheNewVin()
		{
			ns60.DeviceList list = new ns60.DeviceList("test");
			list.ilist_0.Add(new ns60.Device(ns60.ItemKind.const_39, ns15.ModuleKind.const_4, "1G1YY22GXW5100001", "1234", "12212156"));
			using (App.Markers.Form12 form = new App.Markers.Form12(new ns15.ProjectModel(list)))
			{
				form.NewVinBox.Text = "1G1YY22G9W5100001";
				Assert.Equal("Invalid Checksum", form.ProblemLabel.Text);
				Assert.False(form.SubmitButton.Enabled);
				form.NewVinBox.Text = "1M8GDM9AXKP042788";
				Assert.True(string.IsNullOrEmpty(form.ProblemLabel.Text));
				Assert.True(form.SubmitButton.Enabled);
			}
		}

		[Fact]
		public void WritingToTheVehicleIsRefusedWithoutALicence()
		{
			Stubs.VehicleInterface device = new Stubs.VehicleInterface();
			using (ns61.Form43 form = NewWriter(new ns60.ConnectionWrapper(device)))
			{
				form.Show();
				form.OnWriteClick(form.startButton, EventArgs.Empty);
				Assert.StartsWith("License not found", form.statusPanel.MessageLabel.Text);
				Assert.Equal("Close", form.abortButton.Text);
				form.Hide();
			}
			Assert.Equal(0x80, device.Controllers[0].Value[0].data[0]);
		}

		[Fact]
		public void WritingTellsWhenTheInterfaceIsMissingOrItsUpdateFails()
		{
			using (ns61.Form43 form = NewWriter(new ns60.ConnectionWrapper(null)))
			{
				form.Show();
				form.OnWriteClick(form.startButton, EventArgs.Empty);
				Assert.Equal("No interface connected.", form.statusPanel.MessageLabel.Text);
				form.Hide();
			}
			using (ns61.Form43 form = NewWriter(new ns60.ConnectionWrapper(new DroppingInterface())))
			{
				form.Show();
				form.OnWriteClick(form.startButton, EventArgs.Empty);
				Assert.Equal("Interface update failed.", form.statusPanel.MessageLabel.Text);
				form.Hide();
			}
		}

		private static ns61.Form43 NewWriter(ns60.ConnectionWrapper connection)
		{
			ns60.DeviceList tune = new ns60.DeviceList("test");
			ns60.Device ecm = new ns60.Device(ns60.ItemKind.const_39, ns15.ModuleKind.const_4, "1G1YY22GXW5100001", "12345678", "12212156");
			ecm.ilist_0.Add(new ns60.ModuleEntry(0x8000, new byte[64]));
			tune.ilist_0.Add(ecm);
			return new ns61.Form43(connection, new Stubs.ConverterHost(), tune, "tune.bin", new ns29.ControllerList(new System.Collections.Generic.List<ns27.ControllerEntry>()), new ns50.ArchiveWriter(System.IO.Path.GetTempPath()), (vehicle, records) => true);
		}

		private static ns52.Form41 NewReader(ns60.ConnectionWrapper connection, string folder)
		{
			return new ns52.Form41(connection, new Stubs.ConverterHost(), new ns29.ControllerList(new System.Collections.Generic.List<ns27.ControllerEntry>()), new ns50.ArchiveWriter(folder), selection => true);
		}

		private static void Pump(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
			}
		}

		private static void RunUntilDone(ns11.Form4 form)
		{
			form.Show();
			DateTime end = DateTime.Now.AddSeconds(10);
			while ((form.ActionButton.Text != "Close" || !form.RunButton.Enabled) && DateTime.Now < end)
			{
				Application.DoEvents();
			}
			form.Hide();
		}
	}
}
