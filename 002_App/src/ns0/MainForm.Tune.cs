using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ns15;
using ns60;

namespace ns0
{
	/// <summary>
	/// The main window's tune handling: open, save and close the tune and its comparison.
	/// </summary>
	internal sealed partial class MainForm
	{
		private const string TuneFilter = "Tune files (*.bin)|*.bin|All files (*.*)|*.*";

		/// <summary>
		/// The open tune as it was opened or last saved.
		/// </summary>
		private byte[] savedTuneImage;

		/// <summary>
		/// The open tune's file as it was opened or last saved, without its history: the version a
		/// save of a changed tune adds to the history.
		/// </summary>
		private byte[] savedTuneFile;

		/// <summary>
		/// Reads a tune file; a file that can't be read or parsed is reported and gives null.
		/// </summary>
		private DeviceList ReadTuneFile(string path)
		{
			ParseResult<DeviceList>.ParseOutcome outcome;
			try
			{
				outcome = new ModuleExporter().method_1(File.ReadAllBytes(path));
			}
			catch (IOException ex)
			{
				MessageBox.Show(ex.Message, "Unable to open " + path, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return null;
			}
			catch (UnauthorizedAccessException ex)
			{
				MessageBox.Show(ex.Message, "Unable to open " + path, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return null;
			}
			if (outcome.enum19_0 == ParseStatus.const_2)
			{
				MessageBox.Show("The file was made by a newer version of the software.", "Unable to open " + path, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return null;
			}
			if (outcome.enum19_0 != ParseStatus.const_0)
			{
				MessageBox.Show("The file is damaged or is not a tune file.", "Unable to open " + path, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return null;
			}
			return outcome.gparam_0;
		}

		private static string AskForTunePath(IWin32Window owner, string title)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Title = title;
				dialog.Filter = TuneFilter;
				return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.FileName : null;
			}
		}

		/// <summary>
		/// Opens a tune (asking for the file when path is null) in place of the open one, and the
		/// comparison tune with it when one is named. The opened file goes to the top of the
		/// recent files.
		/// </summary>
		internal void OpenTune(string path, string comparisonPath)
		{
			if (path == null)
			{
				path = AskForTunePath(this, "Open");
				if (path == null)
				{
					return;
				}
			}
			this.CloseTune(null, null);
			// The user kept the open tune.
			if (this.currentTune != null)
			{
				return;
			}
			DeviceList devices = this.ReadTuneFile(path);
			if (devices == null)
			{
				return;
			}
			this.deviceList = devices;
			this.currentTune = new ProjectModel(devices, MainForm.databaseCache);
			this.currentTunePath = path;
			this.savedTuneImage = EditorUtilities.GetTuneContentImage(this.currentTune);
			this.savedTuneFile = MainForm.WriteVersion(devices);
			List<string> recent = EditorUtilities.GetRecentFiles(EditorUtilities.GetDisplaySettings());
			recent.RemoveAll(file => string.Equals(file, path, StringComparison.OrdinalIgnoreCase));
			recent.Insert(0, path);
			if (recent.Count > 10)
			{
				recent.RemoveRange(10, recent.Count - 10);
			}
			EditorUtilities.GetDisplaySettings().Save();
			EditorUtilities.SetTuneCommandsEnabled(this, true);
			// The category pages and the engine calculators work on the engine controller.
			this.MainToolbar.Visible = EditorUtilities.FindDevice(devices, ModuleKind.const_4) != null;
			this.menuVisibilityDirty = true;
			EditorUtilities.UpdateMainWindowTitle(this);
			if (comparisonPath != null)
			{
				this.OpenComparisonTune(comparisonPath, null);
			}
		}

		/// <summary>
		/// Writes the open tune back to its file.
		/// </summary>
		internal void SaveTune(object sender, EventArgs e)
		{
			if (this.currentTune == null)
			{
				return;
			}
			App.Archives.TimestampedList history = this.currentTune.class3179_0.timestampedList_0;
			if (!EditorUtilities.GetTuneContentImage(this.currentTune).SequenceEqual(this.savedTuneImage))
			{
				history.Add(new ns36.LogEvent(((ICollection<ns36.LogEvent>)history).Count + 1, DateTime.UtcNow, ns36.Class889.all, "saved", this.savedTuneFile));
			}
			if (!new ModuleExporter().WriteFile(this.currentTune.class3179_0, this.currentTunePath))
			{
				MessageBox.Show("Unable to save " + this.currentTunePath, "Save", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			this.savedTuneImage = EditorUtilities.GetTuneContentImage(this.currentTune);
			this.savedTuneFile = MainForm.WriteVersion(this.currentTune.class3179_0);
		}

		/// <summary>
		/// The tune's file bytes with an empty history, so that a version kept in the history
		/// doesn't hold every version before it.
		/// </summary>
		private static byte[] WriteVersion(DeviceList devices)
		{
			App.Archives.TimestampedList history = devices.timestampedList_0;
			devices.timestampedList_0 = new App.Archives.TimestampedList();
			using (MemoryStream stream = new MemoryStream())
			{
				new ModuleExporter().Write(devices, stream);
				devices.timestampedList_0 = history;
				return stream.ToArray();
			}
		}

		/// <summary>
		/// Closes the open tune, its comparison and every window. A changed tune asks first; Cancel
		/// leaves everything open.
		/// </summary>
		internal void CloseTune(object sender, EventArgs e)
		{
			// With no tune open there is nothing to close (the windows opened at start stay).
			if (this.currentTunePath == null)
			{
				return;
			}
			if (this.currentTune != null && !EditorUtilities.GetTuneContentImage(this.currentTune).SequenceEqual(this.savedTuneImage))
			{
				DialogResult answer = MessageBox.Show("Save the changes to " + Path.GetFileName(this.currentTunePath) + "?", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (answer == DialogResult.Cancel)
				{
					return;
				}
				if (answer == DialogResult.Yes)
				{
					this.SaveTune(null, null);
				}
			}
			foreach (Form form in base.MdiChildren)
			{
				form.Close();
				form.Dispose();
			}
			if (this.comparisonTune != null)
			{
				this.CloseComparison(null, null);
			}
			this.currentTune = null;
			this.currentTunePath = null;
			this.savedTuneImage = null;
			this.deviceList = null;
			this.MainToolbar.Visible = false;
			EditorUtilities.SetTuneCommandsEnabled(this, false);
			EditorUtilities.UpdateMainWindowTitle(this);
		}

		/// <summary>
		/// Opens a second tune to compare with the open one (asking for the file when path is
		/// null); name, when given, is shown in place of the file name. Every window that shows a
		/// comparison is handed it, in the first view.
		/// </summary>
		internal void OpenComparisonTune(string path, string name)
		{
			if (this.currentTune == null)
			{
				return;
			}
			if (path == null)
			{
				path = AskForTunePath(this, "Open comparison");
				if (path == null)
				{
					return;
				}
			}
			DeviceList devices = this.ReadTuneFile(path);
			if (devices == null)
			{
				return;
			}
			this.comparisonTune = new ProjectModel(devices, MainForm.databaseCache);
			this.comparisonTunePath = name ?? path;
			EditorUtilities.SetComparisonCommandsEnabled(this, true);
			foreach (Form form in base.MdiChildren)
			{
				App.Validation.IDeviceSession session = form as App.Validation.IDeviceSession;
				if (session != null)
				{
					session.LoadModel(this.comparisonTune);
				}
			}
			this.SelectFirstView(null, null);
			EditorUtilities.UpdateMainWindowTitle(this);
		}

		/// <summary>
		/// Draws the logo in the lower right corner of the window's empty area.
		/// </summary>
		internal void PaintMdiClient(object sender, PaintEventArgs e)
		{
			Image logo = this.LogoPictureBox.Image;
			Control client = (Control)sender;
			if (logo != null)
			{
				e.Graphics.DrawImage(logo, client.ClientSize.Width - logo.Width - 8, client.ClientSize.Height - logo.Height - 8, logo.Width, logo.Height);
			}
		}

		private sealed partial class HandlerCache
		{
			/// <summary>
			/// The editor reads every group of controllers the read dialog finds.
			/// </summary>
			internal bool AcceptSelection(IList<int> selection)
			{
				return true;
			}
		}
	}
}
