using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ns3;
using ns60;
using Xunit;

namespace App.Tests
{
	public class StartTests
	{
		private readonly string displayPath;

		private readonly string suitePath;

		public StartTests()
		{
			// The stores write to the paths set here, so the tests leave the user's Documents alone.
			string folder = Path.Combine(Path.GetTempPath(), "start-tests-" + Guid.NewGuid().ToString("N"));
			this.displayPath = Path.Combine(folder, "Settings.txt");
			this.suitePath = Path.Combine(folder, "Suite.txt");
			DisplaySettings.filePath = this.displayPath;
			ns29.VehicleSettings.filePath = this.suitePath;
		}

		[Fact]
		public void FirstRunChoiceIsStoredAsTheStartupMode()
		{
			// As MainForm.OnShown does it: preselect, let the user choose, store the choice.
			using (ns11.Form3 form = new ns11.Form3())
			{
				EditorUtilities.SetDisplayModeChoice(form, DisplaySettings.DisplayMode.const_2);
				EditorUtilities.SetShareModeChoice(form, false);
				form.ModeOneButton.Checked = true;
				form.ShareModeCheckBox.Checked = true;
				EditorUtilities.GetDisplaySettings().SetDisplayMode(EditorUtilities.GetDisplayModeChoice(form));
				EditorUtilities.GetVehicleSettings().SetShareMode(EditorUtilities.GetShareModeChoice(form));
			}
			Assert.Equal(DisplaySettings.DisplayMode.const_1, DisplaySettings.Load(this.displayPath).displayMode_0);
			Assert.True(ns29.VehicleSettings.Load(this.suitePath).shareMode);
		}

		[Fact]
		public void SettingsDialogSavesAChangedSettingOnOk()
		{
			bool reopen = EditorUtilities.GetReopenLastFile(EditorUtilities.GetDisplaySettings());
			using (Form44 form = new Form44())
			{
				form.ReopenLastCheckBox.Checked = !reopen;
				form.SuiteInfoCheckBox.Checked = true;
				form.OkButton_Click(form.OkButton, EventArgs.Empty);
			}
			DisplaySettings stored = DisplaySettings.Load(this.displayPath);
			Assert.Equal(!reopen, stored.reopenLastFile);
			Assert.Equal(1, stored.startupFlags & 1);
		}

		[Fact]
		public void AboutBoxFindsTheNewerReleaseTheServerHolds()
		{
			Assert.StartsWith("Update found", CheckForUpdate(new[] { "1.0.0\thttp://localhost/a", "999.0.0\thttp://localhost/b" }));
		}

		[Fact]
		public void AboutBoxFindsNoUpdateWhenTheServerHoldsNoNewerRelease()
		{
			// The build carries no version of its own (0.0.0.0), so no held release may be newer: none is held.
			Assert.Equal("No update found.", CheckForUpdate(new string[0]));
		}

		[Fact]
		public void AboutBoxReportsAServerItCannotReach()
		{
			Assert.Equal("Checking for update failed. ConnectFailure", CheckForUpdate(null));
		}

		/// <summary>
		/// Opens the about box against the update stand-in holding these releases (null: nothing
		/// listens at the address) and returns its update line once the check is done.
		/// </summary>
		private static string CheckForUpdate(string[] releases)
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			string address = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/update/";
			probe.Stop();
			Environment.SetEnvironmentVariable("EDITOR_UPDATE_URL", address);
			using (releases == null ? null : new Stubs.UpdateServer(address, releases))
			using (EldevoEditor.AboutForm form = new EldevoEditor.AboutForm())
			{
				form.Show();
				Control status = form.Controls.Find("lblUpdateCheck", true)[0];
				DateTime end = DateTime.Now.AddSeconds(10);
				while (status.Text == "Checking for update..." && DateTime.Now < end)
				{
					Application.DoEvents();
				}
				form.Hide();
				return status.Text;
			}
		}
	}
}
