using System;
using System.Windows.Forms;
using Xunit;

// WinForms under the test host keeps one UI at a time: the form tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
	public class OutsideTests
	{
		[Fact]
		public void ExportIsRefusedWithoutALicenceForTheController()
		{
			// As ExportTune asks first: the session holds no licence, so the gate refuses.
			Assert.False(App.Markers.FeatureGate.smethod_2(ns6.AppSession.class2822_0, ns60.ItemKind.const_39));
		}

		[Fact]
		public void LicensedFeaturesAreRefusedWithoutAnyLicence()
		{
			Assert.False(App.Markers.FeatureGate.smethod_0(ns6.AppSession.class2822_0));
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
			ns29.VehicleSettings.string_0 = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "outside-tests-vehicles.txt");
			ns60.DeviceList tune = new ns60.DeviceList("test");
			tune.ilist_0.Add(new ns60.Device(ns60.ItemKind.const_39, ns15.ModuleKind.const_4, "VIN", "1234", "OS"));
			using (ns9.Form1 form = new ns9.Form1("tune.bin", tune, false, true))
			{
				form.Show();
				Assert.Equal("Not registered", form.ControllerView.Items[0].SubItems[2].Text);
				form.ControllerView.Items[0].Selected = true;
				form.OnRegisterClick(form.RegisterButton, EventArgs.Empty);
				Assert.StartsWith("License not found", form.MessageLabel.Text);
				Assert.False(ns60.EditorUtilities.smethod_847(tune, ns60.EditorUtilities.smethod_1676(ns60.EditorUtilities.smethod_47()), ns6.AppSession.string_1));
				form.Hide();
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
