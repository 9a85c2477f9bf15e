/*
 * Runs the application's main MDI window. Main starts the message loop, and the constructor,
 * OnLoad and OnShown prepare the window, restore saved bounds, then open a tune given on the
 * command line or the most recent file. Menu and toolbar handlers open tool windows as MDI
 * children, usually focusing or toggling an existing instance found by type among MdiChildren.
 * Each window's bounds are stored under a string key in the display settings when it closes,
 * unless Shift is held. currentTune and comparisonTune, with their paths, are the shared state
 * most handlers read, and the export handlers chain checksum, device and settings checks before
 * passing the tune to an export dialog. Small nested classes cache static delegates and carry a
 * dialog's callback result back to its caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ns3;

namespace ns0
{
	internal sealed partial class MainForm : Form
	{
		/// <summary>
		/// Records the start time first, then sets visual styles and the GDI+ text rendering
		/// default before any window is created, as that default must be set before then. It then
		/// runs the message loop until the main form closes.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			MainForm.startTime = DateTime.Now;
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm(args));
		}

		/// <summary>
		/// Builds the window through InitializeMainWindow, styles the MDI client area, warns about
		/// missing database files and stores up to two command-line paths for OnShown.
		/// </summary>
		public MainForm(string[] args)
		{
			ns60.EditorUtilities.InitializeMainWindow(this);
			// Searches the form's own controls for the MdiClient that hosts child windows. The
			// client gets a white background and custom painting through PaintMdiClient, and is
			// invalidated on every resize so the whole area is repainted rather than only the
			// newly exposed strip.
			foreach (object obj in base.Controls)
			{
				Control control = (Control)obj;
				if (control is MdiClient)
				{
					((MdiClient)control).BackColor = Color.White;
					control.Paint += this.PaintMdiClient;
					// The resize delegate is created on first use, stored in HandlerCache and
					// reused, so every subscription shares one delegate instance.
					control.SizeChanged += HandlerCache.mdiClientResizeHandler ?? (HandlerCache.mdiClientResizeHandler = new EventHandler(HandlerCache.instance.RepaintMdiClient));
				}
			}
			// A missing database file only produces a warning box; construction continues and the
			// window still opens.
			if (!File.Exists(ns60.EditorUtilities.GetProgramFolder() + "\\Editor.HPTdb"))
			{
				MessageBox.Show("Editor.HPTdb was not found. You will be unable to view or edit any files. You must reinstall the software.", "Critical File Not Found!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			if (!File.Exists(ns60.EditorUtilities.GetProgramFolder() + "\\Resources.HPTdb"))
			{
				MessageBox.Show("Resources.HPTdb was not found. ELDEVO Editor will not work as intended. You must reinstall the software", "Critical File Not Found!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// The first argument is a tune path and the optional second is a comparison path. Both
			// are only stored here and are opened in OnShown once the window is visible; any
			// further arguments are ignored.
			if (args.Length >= 1)
			{
				this.startupTunePath = args[0];
			}
			if (args.Length >= 2)
			{
				this.startupComparisonPath = args[1];
			}
		}

		/// <summary>
		/// Holding Shift while the window loads skips restoring the saved main-window bounds and
		/// maximized state, so the form opens at its designer defaults.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			if ((Control.ModifierKeys & Keys.Shift) == Keys.None)
			{
				DisplaySettings settings = ns60.EditorUtilities.GetDisplaySettings();
				string key = "main";
				DisplaySettings.WindowBounds bounds = ns60.EditorUtilities.GetWindowBounds(key, settings);
				// Saved bounds are applied only when a size was stored and both the top-left and
				// bottom-right corners lie on a screen. For example, location (100, 50) with size
				// 800×600 checks (100, 50) and (900, 650), so a window saved on a screen that is
				// no longer present opens at its default place.
				if (!bounds.size.IsEmpty && ns60.EditorUtilities.IsOnScreen(bounds.location) && ns60.EditorUtilities.IsOnScreen(new Point(bounds.location.X + bounds.size.Width, bounds.location.Y + bounds.size.Height)))
				{
					base.Size = bounds.size;
					base.Location = bounds.location;
				}
				// The maximized state is restored even when the saved bounds were rejected by the
				// on-screen test above.
				if (bounds.formWindowState_0 == FormWindowState.Maximized)
				{
					base.WindowState = FormWindowState.Maximized;
				}
			}
			base.OnLoad(e);
		}

		/// <summary>
		/// Runs after the window is first displayed, so the dialogs opened here are owned by a
		/// visible main window.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			// When the stored display mode is const_0, Form3 prompts for it with const_2
			// preselected along with the current share mode. Both choices are written back to the
			// settings after the dialog closes, whichever way it was closed.
			if (ns60.EditorUtilities.GetDisplayMode(ns60.EditorUtilities.GetDisplaySettings()) == DisplaySettings.DisplayMode.const_0)
			{
				using (ns11.Form3 form = new ns11.Form3())
				{
					ns60.EditorUtilities.SetDisplayModeChoice(form, DisplaySettings.DisplayMode.const_2);
					ns60.EditorUtilities.SetShareModeChoice(form, ns60.EditorUtilities.GetShareMode(ns60.EditorUtilities.GetVehicleSettings()));
					form.ShowDialog(this);
					ns60.EditorUtilities.GetDisplaySettings().SetDisplayMode(ns60.EditorUtilities.GetDisplayModeChoice(form));
					ns60.EditorUtilities.GetVehicleSettings().SetShareMode(ns60.EditorUtilities.GetShareModeChoice(form));
				}
			}
			// The startup-mode menu item that matches the stored mode, which may have just been
			// chosen, is checked. Any other mode value leaves both items unchecked.
			if (ns60.EditorUtilities.GetDisplayMode(ns60.EditorUtilities.GetDisplaySettings()) == DisplaySettings.DisplayMode.const_1)
			{
				this.StartupModeOneMenuItem.Checked = true;
			}
			if (ns60.EditorUtilities.GetDisplayMode(ns60.EditorUtilities.GetDisplaySettings()) == DisplaySettings.DisplayMode.const_2)
			{
				this.StartupModeTwoMenuItem.Checked = true;
			}
			// A fixed warning box is shown on every start, before any tune is opened.
			MessageBox.Show(string.Concat(new string[]
			{
				"The software you are about to use is beta and not intended for use in a live production environment!",
				Environment.NewLine,
				Environment.NewLine,
				"We try to make our beta software as stable as possible however bugs may exist.",
				Environment.NewLine,
				"If you do not feel comfortable using beta software, please use the latest stable release.",
				Environment.NewLine,
				Environment.NewLine,
				"Support for beta software is available ONLY via direct e-mail to support@vendor.example.",
				Environment.NewLine,
				Environment.NewLine,
				"Please install the next stable release as soon as it becomes available.",
				Environment.NewLine,
				"All updates are available for download via the customer login page on www.vendor.example"
			}), "Beta Software Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			base.OnShown(e);
			// Startup flags are a bit set read from the display settings. Bit 1 opens the suite
			// info window and bit 2 calls HandleEmptyClickThree, so flags of 3 do both. Holding
			// Shift skips both.
			if ((Control.ModifierKeys & Keys.Shift) == Keys.None)
			{
				if ((ns60.EditorUtilities.GetStartupFlags(ns60.EditorUtilities.GetDisplaySettings()) & 1) != 0)
				{
					this.ShowEldevoSuiteInfo(null, null);
				}
				if ((ns60.EditorUtilities.GetStartupFlags(ns60.EditorUtilities.GetDisplaySettings()) & 2) != 0)
				{
					this.HandleEmptyClickThree(null, null);
				}
			}
			// A command-line tune takes precedence and ends the method, so the recent-file reopen
			// below never runs in that case.
			if (this.startupTunePath != null)
			{
				this.OpenTune(this.startupTunePath, this.startupComparisonPath);
				return;
			}
			// Otherwise, the most recent file (index 0) is reopened only when keeping recent files
			// and reopening the last file are both enabled and the list has at least one entry.
			if (ns60.EditorUtilities.GetKeepRecentFiles(ns60.EditorUtilities.GetDisplaySettings()) && ns60.EditorUtilities.GetReopenLastFile(ns60.EditorUtilities.GetDisplaySettings()) && ns60.EditorUtilities.GetRecentFiles(ns60.EditorUtilities.GetDisplaySettings()).Count >= 1)
			{
				this.OpenTune(ns60.EditorUtilities.GetRecentFiles(ns60.EditorUtilities.GetDisplaySettings())[0], null);
			}
		}

		/// <summary>
		/// Decides whether a file drag shows a Move effect over the main window.
		/// </summary>
		protected override void OnDragEnter(DragEventArgs drgevent)
		{
			// While any owned form is modal, the method returns before setting an effect or
			// calling the base handler, so the drag is not accepted.
			IEnumerator enumerator = base.OwnedForms.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					if (((Form)enumerator.Current).Modal)
					{
						return;
					}
				}
			}
			if (drgevent.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] array = (string[])drgevent.Data.GetData(DataFormats.FileDrop);
				// Accepts exactly one dropped path of at least five characters whose last three
				// characters are "bin" in any case, or which ends with "alvirio". For example, a
				// single path ending in ".BIN" yields "bin" and shows Move, while dragging two
				// files leaves the effect unchanged.
				if (array.Length == 1 && array[0].Length >= 5)
				{
					string text = array[0].Substring(array[0].Length - 3, 3).ToLower();
					if (text == "bin" || array[0].EndsWith("alvirio", StringComparison.OrdinalIgnoreCase))
					{
						drgevent.Effect = DragDropEffects.Move;
					}
				}
			}
			base.OnDragEnter(drgevent);
		}

		/// <summary>
		/// Repeats the same single-path test as OnDragEnter on the dropped data, then opens an
		/// accepted path as the current tune with no comparison file.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			if (drgevent.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] array = (string[])drgevent.Data.GetData(DataFormats.FileDrop);
				if (array.Length == 1 && array[0].Length >= 5)
				{
					string text = array[0].Substring(array[0].Length - 3, 3).ToLower();
					if (text == "bin" || array[0].EndsWith("alvirio", StringComparison.OrdinalIgnoreCase))
					{
						this.OpenTune(array[0], null);
					}
				}
			}
			base.OnDragDrop(drgevent);
		}

		/// <summary>
		/// Calls OpenTune with null for both paths under a wait cursor, then restores whichever
		/// cursor was active before.
		/// </summary>
		internal void ReloadTune(object sender, EventArgs e)
		{
			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			this.OpenTune(null, null);
			Cursor.Current = current;
		}

		/// <summary>
		/// Exports the current tune through Form5 after a feature gate check, a settings check and
		/// optional checksumming. It also offers real-offset output with a filler byte for data up
		/// to a size limit.
		/// </summary>
		internal void ExportTune(object sender, EventArgs e)
		{
			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			// The feature gate is checked against the session and the first item pair's master
			// model. On failure the tune reference is dropped and the application exits instead of
			// exporting. This line dereferences currentTune, so a tune must be loaded.
			if (!App.Markers.FeatureGate.smethod_2(ns6.AppSession.class2822_0, this.currentTune.ilist_0[0].master.enum23_0))
			{
				this.currentTune = null;
				Application.Exit();
				return;
			}
			// When smethod_847 fails for the tune, the vehicle settings list and the data folder,
			// Form1 is shown modally. The check then runs again, and export stops with the cursor
			// restored unless it now passes.
			if (!ns60.EditorUtilities.smethod_847(this.currentTune.class3179_0, ns60.EditorUtilities.smethod_1676(ns60.EditorUtilities.GetVehicleSettings()), ns6.AppSession.DataFolder))
			{
				using (ns9.Form1 form = new ns9.Form1(this.currentTunePath, this.currentTune.class3179_0, false, true))
				{
					form.ShowDialog(this);
				}
			}
			if (!ns60.EditorUtilities.smethod_847(this.currentTune.class3179_0, ns60.EditorUtilities.smethod_1676(ns60.EditorUtilities.GetVehicleSettings()), ns6.AppSession.DataFolder))
			{
				Cursor.Current = current;
				return;
			}
			// Checksumming is optional here. Declining skips it, and a failed apply or a non-zero
			// validation result only warns while export continues.
			if (MessageBox.Show("Would you like the data to be checksummed first?", "Export", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				if (ns60.EditorUtilities.ApplyChecksums(this.currentTune))
				{
					if ((byte)ns60.EditorUtilities.ValidateChecksums(this.currentTune) != 0)
					{
						MessageBox.Show("Validate checksum failed. Be warned that the exported data may be corrupt.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				else
				{
					MessageBox.Show("Checksum failed. Be warned that the exported data may be corrupt.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			ns64.ConvertOptions options = new ns64.ConvertOptions();
			// The real-offset option is offered only when the first segment list's size is at most
			// 134217728 bytes (2^27, or 128 MiB). Larger data always exports with the default
			// ConvertOptions.
			if (ns50.FileSizeReader.FromSegments(this.currentTune.class3179_0.ilist_0[0].ilist_0).GetSize() <= 134217728L)
			{
				options.realOffsets = (MessageBox.Show("Would you like the data to be written to the file using its actual offsets?" + Environment.NewLine + "This could potentially create VERY large files.", "Export to real address?", MessageBoxButtons.YesNo) == DialogResult.Yes);
				if (options.realOffsets)
				{
					// The filler prompt reuses the Yes/No buttons: Yes selects 0x00 and No selects
					// 0xFF as the filler byte in the options.
					DialogResult dialogResult = MessageBox.Show(string.Concat(new string[]
					{
						"0x00 = Yes",
						Environment.NewLine,
						"0xFF = No"
					}), "Select filler byte", MessageBoxButtons.YesNo);
					if (dialogResult == DialogResult.Yes)
					{
						options.filler = byte.MinValue;
					}
					if (dialogResult == DialogResult.No)
					{
						options.filler = byte.MaxValue;
					}
				}
			}
			// Form5 performs the export in format const_2 with the chosen options. The previous
			// cursor is restored only after that dialog closes.
			using (ns12.Form5 form2 = new ns12.Form5(this.currentTune.class3179_0, this.currentTunePath, ns27.ExportMode.FileFormat.const_2, options))
			{
				form2.ShowDialog(this);
			}
			Cursor.Current = current;
		}

		internal void HandleIdleClick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs a stricter export. Checksums must apply and then validate with a zero result, and a
		/// device of kind const_4 must be present. Each failure shows a message, restores the
		/// cursor and exports nothing.
		/// </summary>
		internal void ExportValidatedTune(object sender, EventArgs e)
		{
			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			if (!ns60.EditorUtilities.ApplyChecksums(this.currentTune))
			{
				MessageBox.Show("Checksum failed. You will be unable to export this file.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Cursor.Current = current;
				return;
			}
			if ((byte)ns60.EditorUtilities.ValidateChecksums(this.currentTune) != 0)
			{
				MessageBox.Show("Validate checksum failed. You will be unable to export this file.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Cursor.Current = current;
				return;
			}
			if (ns60.EditorUtilities.FindDevice(this.currentTune.class3179_0, ns15.ModuleKind.const_4) == null)
			{
				MessageBox.Show("ECM not found.");
				Cursor.Current = current;
				return;
			}
			// Uses the same settings check and Form1 retry as ExportTune, but opens Form1 with its
			// third argument set to true.
			if (!ns60.EditorUtilities.smethod_847(this.currentTune.class3179_0, ns60.EditorUtilities.smethod_1676(ns60.EditorUtilities.GetVehicleSettings()), ns6.AppSession.DataFolder))
			{
				using (ns9.Form1 form = new ns9.Form1(this.currentTunePath, this.currentTune.class3179_0, true, true))
				{
					form.ShowDialog(this);
				}
			}
			if (!ns60.EditorUtilities.smethod_847(this.currentTune.class3179_0, ns60.EditorUtilities.smethod_1676(ns60.EditorUtilities.GetVehicleSettings()), ns6.AppSession.DataFolder))
			{
				Cursor.Current = current;
				return;
			}
			// Exports in format const_5 with default ConvertOptions; no real-offset or filler
			// prompt is offered on this path.
			using (ns12.Form5 form2 = new ns12.Form5(this.currentTune.class3179_0, this.currentTunePath, ns27.ExportMode.FileFormat.const_5, new ns64.ConvertOptions()))
			{
				form2.ShowDialog(this);
			}
			Cursor.Current = current;
		}

		/// <summary>
		/// Rebuilds the recent-files submenu from scratch on each call, so stale entries never
		/// accumulate. Each item's Tag holds its path for OpenRecentFile, and its icon is borrowed
		/// from RecentFileIconSource.
		/// </summary>
		internal void PopulateRecentFiles(object sender, EventArgs e)
		{
			this.RecentFilesMenuItem.DropDownItems.Clear();
			foreach (string text in ns60.EditorUtilities.GetRecentFiles(ns60.EditorUtilities.GetDisplaySettings()))
			{
				ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(text);
				toolStripMenuItem.Tag = text;
				toolStripMenuItem.Click += this.OpenRecentFile;
				toolStripMenuItem.Image = this.RecentFileIconSource.Image;
				this.RecentFilesMenuItem.DropDownItems.Add(toolStripMenuItem);
			}
		}

		private void OpenRecentFile(object sender, EventArgs e)
		{
			// The sender must be one of the items built by PopulateRecentFiles. The path stored in
			// its Tag is opened as the current tune with no comparison.
			string text = (string)((ToolStripMenuItem)sender).Tag;
			this.OpenTune(text, null);
		}

		/// <summary>
		/// CloseTune runs first. Only if it leaves currentTune null are all MDI children closed and
		/// disposed and the main form closed, so a tune that remains loaded keeps the application
		/// running.
		/// </summary>
		internal void ExitApplication(object sender, EventArgs e)
		{
			this.CloseTune(null, null);
			if (this.currentTune == null)
			{
				// MdiChildren returns an array copy, so closing children while enumerating it does
				// not disturb the loop.
				IEnumerator enumerator = base.MdiChildren.GetEnumerator();
				{
					while (enumerator.MoveNext())
					{
						Form form = (Form)enumerator.Current;
						form.Close();
						form.Dispose();
					}
				}
				base.Close();
			}
		}

		/// <summary>
		/// Recomputes visibility only while menuVisibilityDirty is set, then clears the flag, so
		/// later calls do nothing until it is set again. Each item is shown only when MainToolbar
		/// is visible and that item's capability test on currentTune passes.
		/// </summary>
		internal void UpdateMenuVisibility(object sender, EventArgs e)
		{
			if (this.menuVisibilityDirty)
			{
				this.MenuItem50.Visible = (this.MainToolbar.Visible && ns60.EditorUtilities.CanShowVirtualVe(this.currentTune));
				this.MenuItem61.Visible = (this.MainToolbar.Visible && ns60.EditorUtilities.CanShowVirtualTorque(this.currentTune));
				this.MenuItem65.Visible = (this.MainToolbar.Visible && ns60.EditorUtilities.CanShowSpeedDensity(this.currentTune));
				this.MenuItem64.Visible = (this.MainToolbar.Visible && ns60.EditorUtilities.CanShowTorqueInverse(this.currentTune));
				this.MenuItem66.Visible = (this.MainToolbar.Visible && ns60.EditorUtilities.CanShowEffectiveArea(this.currentTune));
				this.MenuItem57.Visible = (this.MainToolbar.Visible && ns60.EditorUtilities.CanShowScaleParameters(this.currentTune));
				this.MenuItem60.Visible = (this.MainToolbar.Visible && ns60.EditorUtilities.CanAddSlaveData(this.currentTune));
				this.menuVisibilityDirty = false;
			}
		}

		/// <summary>
		/// Toggles the calibration details window and does nothing while MenuItem7 is disabled. If
		/// a Form10 child is open, it is closed and both check marks are cleared; otherwise a new
		/// one opens with both marks set.
		/// </summary>
		internal void ShowCalibrationDetails(object sender, EventArgs e)
		{
			if (!this.MenuItem7.Enabled)
			{
				return;
			}
			IEnumerator enumerator = base.MdiChildren.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					if (((Form)enumerator.Current) is ns20.Form10)
					{
						((Form)enumerator.Current).Close();
						this.CalibrationDetailsMenuItem.Checked = false;
						this.CalibrationDetailsToolButton.Checked = false;
						return;
					}
				}
				this.CalibrationDetailsMenuItem.Checked = true;
				this.CalibrationDetailsToolButton.Checked = true;
				ns20.Form10 form = new ns20.Form10(this.currentTune.class3179_0);
				form.MdiParent = this;
				// An empty saved size means no bounds were stored, and then size and location both
				// keep their defaults, because the location is applied only when a size exists.
				// The window is positioned manually only in that case.
				DisplaySettings.WindowBounds bounds = ns60.EditorUtilities.GetWindowBounds("calibrationDetails", ns60.EditorUtilities.GetDisplaySettings());
				if (!bounds.size.IsEmpty)
				{
					form.Size = bounds.size;
				}
				if (!bounds.size.IsEmpty)
				{
					form.StartPosition = FormStartPosition.Manual;
					form.Location = bounds.location;
				}
				// Saves the normal-state bounds: when the window is minimized or maximized,
				// RestoreBounds supplies the location and size it would return to. Holding Shift
				// while closing skips saving, but the check marks are cleared either way.
				form.FormClosing += delegate(object closingSender, FormClosingEventArgs closingArgs)
				{
					if ((Control.ModifierKeys & Keys.Shift) == Keys.None)
					{
						ns60.EditorUtilities.GetDisplaySettings().SetWindowBounds("calibrationDetails", new DisplaySettings.WindowBounds(form.WindowState == FormWindowState.Normal ? form.Location : form.RestoreBounds.Location, form.WindowState == FormWindowState.Normal ? form.Size : form.RestoreBounds.Size));
					}
					this.CalibrationDetailsMenuItem.Checked = false;
					this.CalibrationDetailsToolButton.Checked = false;
				};
				form.Show();
			}
		}

		/// <summary>
		/// Toggles the tune history window (Form9) in the same way as calibration details. The
		/// window receives the device list, the current tune and OpenComparisonTune so it can load
		/// a comparison, and its selection changes are routed to ShowItem.
		/// </summary>
		internal void ShowTuneHistory(object sender, EventArgs e)
		{
			if (!this.MenuItem7.Enabled)
			{
				return;
			}
			IEnumerator enumerator = base.MdiChildren.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					if (((Form)enumerator.Current) is ns21.Form9)
					{
						((Form)enumerator.Current).Close();
						this.TuneHistoryMenuItem.Checked = false;
						this.TuneHistoryToolButton.Checked = false;
						return;
					}
				}
				this.TuneHistoryMenuItem.Checked = true;
				this.TuneHistoryToolButton.Checked = true;
				ns21.Form9 form = new ns21.Form9(this.deviceList, this.currentTune, new Action<string, string>(this.OpenComparisonTune));
				form.MdiParent = this;
				DisplaySettings.WindowBounds bounds = ns60.EditorUtilities.GetWindowBounds("tuneHistory", ns60.EditorUtilities.GetDisplaySettings());
				if (!bounds.size.IsEmpty)
				{
					form.Size = bounds.size;
				}
				if (!bounds.size.IsEmpty)
				{
					form.StartPosition = FormStartPosition.Manual;
					form.Location = bounds.location;
				}
				form.FormClosing += delegate(object closingSender, FormClosingEventArgs closingArgs)
				{
					if ((Control.ModifierKeys & Keys.Shift) == Keys.None)
					{
						ns60.EditorUtilities.GetDisplaySettings().SetWindowBounds("tuneHistory", new DisplaySettings.WindowBounds(form.WindowState == FormWindowState.Normal ? form.Location : form.RestoreBounds.Location, form.WindowState == FormWindowState.Normal ? form.Size : form.RestoreBounds.Size));
					}
					this.TuneHistoryMenuItem.Checked = false;
					this.TuneHistoryToolButton.Checked = false;
				};
				form.AddSelectionChanged(new Func<int, bool>(this.ShowItem));
				form.Show();
			}
		}

		/// <summary>
		/// Opens the virtual VE window modally. It throws NotSupportedException when the tune
		/// yields no virtual VE model.
		/// </summary>
		internal void ShowVolumetricEfficiency(object sender, EventArgs e)
		{
			ns15.DataModel model = ns60.EditorUtilities.GetVirtualVeModel(this.currentTune);
			if (model == null)
			{
				throw new NotSupportedException();
			}
			using (ns9.Form8 form = new ns9.Form8(model))
			{
				DisplaySettings.WindowBounds bounds = ns60.EditorUtilities.GetWindowBounds("virtualVolumetricEfficiency", ns60.EditorUtilities.GetDisplaySettings());
				// Unlike the MDI tool windows, these modal windows restore saved bounds only when
				// both corners are on screen, using the same test as OnLoad.
				if (!bounds.size.IsEmpty && ns60.EditorUtilities.IsOnScreen(bounds.location) && ns60.EditorUtilities.IsOnScreen(new Point(bounds.location.X + bounds.size.Width, bounds.location.Y + bounds.size.Height)))
				{
					form.Size = bounds.size;
					form.StartPosition = FormStartPosition.Manual;
					form.Location = bounds.location;
				}
				// The closing handler is a cached static delegate from HandlerCache. It reads the
				// form from sender, so one delegate instance serves every dialog opened this way.
				form.FormClosing += HandlerCache.volumetricClosingHandler ?? (HandlerCache.volumetricClosingHandler = new FormClosingEventHandler(HandlerCache.instance.SaveVolumetricEfficiencyBounds));
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// Follows the same pattern as ShowVolumetricEfficiency for the virtual torque model,
		/// including the exception on a null model. Bounds are stored under virtualTorque.
		/// </summary>
		internal void ShowVirtualTorque(object sender, EventArgs e)
		{
			ns15.DataModel model = ns60.EditorUtilities.GetVirtualTorqueModel(this.currentTune);
			if (model == null)
			{
				throw new NotSupportedException();
			}
			using (ns32.Form13 form = new ns32.Form13(model))
			{
				DisplaySettings.WindowBounds bounds = ns60.EditorUtilities.GetWindowBounds("virtualTorque", ns60.EditorUtilities.GetDisplaySettings());
				if (!bounds.size.IsEmpty && ns60.EditorUtilities.IsOnScreen(bounds.location) && ns60.EditorUtilities.IsOnScreen(new Point(bounds.location.X + bounds.size.Width, bounds.location.Y + bounds.size.Height)))
				{
					form.Size = bounds.size;
					form.StartPosition = FormStartPosition.Manual;
					form.Location = bounds.location;
				}
				form.FormClosing += HandlerCache.virtualTorqueClosingHandler ?? (HandlerCache.virtualTorqueClosingHandler = new FormClosingEventHandler(HandlerCache.instance.SaveVirtualTorqueBounds));
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// Passes GetEngineModel's result straight to TableEditorForm as a modal dialog. Bounds are
		/// restored and saved under speedDensity through a cached static closing handler.
		/// </summary>
		internal void ShowSpeedDensity(object sender, EventArgs e)
		{
			using (App.Notes.TableEditorForm form = new App.Notes.TableEditorForm(ns60.EditorUtilities.GetEngineModel(this.currentTune)))
			{
				DisplaySettings.WindowBounds bounds = ns60.EditorUtilities.GetWindowBounds("speedDensity", ns60.EditorUtilities.GetDisplaySettings());
				if (!bounds.size.IsEmpty && ns60.EditorUtilities.IsOnScreen(bounds.location) && ns60.EditorUtilities.IsOnScreen(new Point(bounds.location.X + bounds.size.Width, bounds.location.Y + bounds.size.Height)))
				{
					form.Size = bounds.size;
					form.StartPosition = FormStartPosition.Manual;
					form.Location = bounds.location;
				}
				form.FormClosing += HandlerCache.speedDensityClosingHandler ?? (HandlerCache.speedDensityClosingHandler = new FormClosingEventHandler(HandlerCache.instance.SaveSpeedDensityBounds));
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// Opens the engine model in Form24 modally; bounds are restored and saved under
		/// torqueInverse.
		/// </summary>
		internal void ShowTorqueInverse(object sender, EventArgs e)
		{
			using (ns46.Form24 form = new ns46.Form24(ns60.EditorUtilities.GetEngineModel(this.currentTune)))
			{
				DisplaySettings.WindowBounds bounds = ns60.EditorUtilities.GetWindowBounds("torqueInverse", ns60.EditorUtilities.GetDisplaySettings());
				if (!bounds.size.IsEmpty && ns60.EditorUtilities.IsOnScreen(bounds.location) && ns60.EditorUtilities.IsOnScreen(new Point(bounds.location.X + bounds.size.Width, bounds.location.Y + bounds.size.Height)))
				{
					form.Size = bounds.size;
					form.StartPosition = FormStartPosition.Manual;
					form.Location = bounds.location;
				}
				form.FormClosing += HandlerCache.torqueInverseClosingHandler ?? (HandlerCache.torqueInverseClosingHandler = new FormClosingEventHandler(HandlerCache.instance.SaveTorqueInverseBounds));
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// Opens the engine model in Form25 modally; bounds are restored and saved under
		/// effectiveArea.
		/// </summary>
		internal void ShowEffectiveArea(object sender, EventArgs e)
		{
			using (ns34.Form25 form = new ns34.Form25(ns60.EditorUtilities.GetEngineModel(this.currentTune)))
			{
				DisplaySettings.WindowBounds bounds = ns60.EditorUtilities.GetWindowBounds("effectiveArea", ns60.EditorUtilities.GetDisplaySettings());
				if (!bounds.size.IsEmpty && ns60.EditorUtilities.IsOnScreen(bounds.location) && ns60.EditorUtilities.IsOnScreen(new Point(bounds.location.X + bounds.size.Width, bounds.location.Y + bounds.size.Height)))
				{
					form.Size = bounds.size;
					form.StartPosition = FormStartPosition.Manual;
					form.Location = bounds.location;
				}
				form.FormClosing += HandlerCache.effectiveAreaClosingHandler ?? (HandlerCache.effectiveAreaClosingHandler = new FormClosingEventHandler(HandlerCache.instance.SaveEffectiveAreaBounds));
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// Closes every open Form21 MDI child before opening Form11 modally for the current tune.
		/// </summary>
		internal void ShowParameterGroups(object sender, EventArgs e)
		{
			IEnumerator enumerator = base.MdiChildren.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					if (((Form)enumerator.Current) is App.Annotations.Form21)
					{
						((Form)enumerator.Current).Close();
					}
				}
			}
			using (ns16.Form11 form = new ns16.Form11(this.currentTune))
			{
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// On success, the user is told to save, close and reopen the file. The tune already in
		/// memory is not reloaded here.
		/// </summary>
		internal void AddSlaveData(object sender, EventArgs e)
		{
			if (!new ns19.SlaveDataWriter().AddSlaveData(this.currentTune))
			{
				MessageBox.Show("Unable to add slave data. Please e-mail your tune file to support@vendor.example for review.", "Operation failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			MessageBox.Show("Slave data successfully added. Please save the file, close, then reopen it.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Requires a license from FeatureGate.smethod_0 and a visible MainToolbar. Otherwise an
		/// information box explains the reason and nothing opens. An open Form14 is focused rather
		/// than opened a second time.
		/// </summary>
		internal void ShowUserParameters(object sender, EventArgs e)
		{
			if (!App.Markers.FeatureGate.smethod_0(ns6.AppSession.class2822_0))
			{
				MessageBox.Show("To purchase a license to use this feature, please visit your customer login page at www.vendor.example", "License not found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			if (!this.MainToolbar.Visible)
			{
				MessageBox.Show("Feature not available for this tune.", "Feature Not Available", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			IEnumerator enumerator = base.MdiChildren.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					if (((Form)enumerator.Current) is ns25.Form14)
					{
						((Form)enumerator.Current).Focus();
						return;
					}
				}
				ns25.Form14 form = new ns25.Form14(this.currentTune);
				form.MdiParent = this;
				DisplaySettings.WindowBounds bounds = ns60.EditorUtilities.GetWindowBounds("userDefinedParameters", ns60.EditorUtilities.GetDisplaySettings());
				if (!bounds.size.IsEmpty)
				{
					form.Size = bounds.size;
				}
				if (!bounds.size.IsEmpty)
				{
					form.StartPosition = FormStartPosition.Manual;
					form.Location = bounds.location;
				}
				form.FormClosing += delegate(object closingSender, FormClosingEventArgs closingArgs)
				{
					if ((Control.ModifierKeys & Keys.Shift) == Keys.None)
					{
						ns60.EditorUtilities.GetDisplaySettings().SetWindowBounds("userDefinedParameters", new DisplaySettings.WindowBounds(form.WindowState == FormWindowState.Normal ? form.Location : form.RestoreBounds.Location, form.WindowState == FormWindowState.Normal ? form.Size : form.RestoreBounds.Size));
					}
					this.CalibrationDetailsMenuItem.Checked = false;
					this.CalibrationDetailsToolButton.Checked = false;
				};
				form.Show();
			}
		}

		/// <summary>
		/// Focuses an existing Form7 child or creates one for the current tune; no bounds are
		/// restored or saved for it.
		/// </summary>
		internal void ShowDataViewer(object sender, EventArgs e)
		{
			IEnumerator enumerator = base.MdiChildren.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					if (((Form)enumerator.Current) is ns16.Form7)
					{
						((Form)enumerator.Current).Focus();
						return;
					}
				}
				new ns16.Form7(this.currentTune)
				{
					MdiParent = this
				}.Show();
			}
		}

		/// <summary>
		/// Ignored while MenuItem7 is disabled; an already open HoldingExplorerForm is focused
		/// instead of duplicated.
		/// </summary>
		internal void ShowNavigator(object sender, EventArgs e)
		{
			if (!this.MenuItem7.Enabled)
			{
				return;
			}
			IEnumerator enumerator = base.MdiChildren.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					if (((Form)enumerator.Current) is ns27.HoldingExplorerForm)
					{
						((Form)enumerator.Current).Focus();
						return;
					}
				}
				DisplaySettings.DisplayMode mode = ns60.EditorUtilities.GetDisplayMode(ns60.EditorUtilities.GetDisplaySettings());
				// Display modes above const_2 are clamped to const_2 before being passed to the
				// explorer window.
				if (mode > DisplaySettings.DisplayMode.const_2)
				{
					mode = DisplaySettings.DisplayMode.const_2;
				}
				// Receives the comparison mode derived from the form and the comparison tune,
				// which is null when no comparison is loaded.
				ns27.HoldingExplorerForm form = new ns27.HoldingExplorerForm(this.currentTune, mode, ns60.EditorUtilities.GetComparisonMode(this), this.comparisonTune);
				form.MdiParent = this;
				DisplaySettings.WindowBounds bounds = ns60.EditorUtilities.GetWindowBounds("navigator", ns60.EditorUtilities.GetDisplaySettings());
				if (!bounds.size.IsEmpty)
				{
					form.Size = bounds.size;
				}
				if (!bounds.size.IsEmpty)
				{
					form.StartPosition = FormStartPosition.Manual;
					form.Location = bounds.location;
				}
				// Only the bounds are saved when this window closes, since it has no check marks
				// to reset.
				form.FormClosing += delegate(object closingSender, FormClosingEventArgs closingArgs)
				{
					if ((Control.ModifierKeys & Keys.Shift) == Keys.None)
					{
						ns60.EditorUtilities.GetDisplaySettings().SetWindowBounds("navigator", new DisplaySettings.WindowBounds(form.WindowState == FormWindowState.Normal ? form.Location : form.RestoreBounds.Location, form.WindowState == FormWindowState.Normal ? form.Size : form.RestoreBounds.Size));
					}
				};
				form.Show();
			}
		}

		/// <summary>
		/// Stores the mode in the display settings, then UpdateStartupModeItems refreshes the menu
		/// checks from the form.
		/// </summary>
		internal void SelectStartupModeOne(object sender, EventArgs e)
		{
			ns60.EditorUtilities.GetDisplaySettings().SetDisplayMode(DisplaySettings.DisplayMode.const_1);
			ns60.EditorUtilities.UpdateStartupModeItems(this);
		}

		internal void SelectStartupModeTwo(object sender, EventArgs e)
		{
			ns60.EditorUtilities.GetDisplaySettings().SetDisplayMode(DisplaySettings.DisplayMode.const_2);
			ns60.EditorUtilities.UpdateStartupModeItems(this);
		}

		internal void HandlePlaceholderClick(object sender, EventArgs e)
		{
		}

		internal void HandlePlaceholderClickTwo(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Inverts the stored flag, then sets the menu check from the value read back, so the check
		/// mirrors the stored setting.
		/// </summary>
		internal void ToggleFlag(object sender, EventArgs e)
		{
			ns60.EditorUtilities.GetDisplaySettings().method_15(!ns60.EditorUtilities.GetFlagSetting(ns60.EditorUtilities.GetDisplaySettings()));
			this.ToggleFlagMenuItem.Checked = ns60.EditorUtilities.GetFlagSetting(ns60.EditorUtilities.GetDisplaySettings());
		}

		/// <summary>
		/// Ignored while MenuItem14 is disabled. Otherwise OpenComparisonTune is called with null
		/// paths under a wait cursor.
		/// </summary>
		internal void LoadComparisonFromDialog(object sender, EventArgs e)
		{
			if (!this.MenuItem14.Enabled)
			{
				return;
			}
			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			this.OpenComparisonTune(null, null);
			Cursor.Current = current;
		}

		/// <summary>
		/// Drops the comparison tune and its path, refreshes the window title, and disables and
		/// unchecks every comparison menu item and toolbar button.
		/// </summary>
		internal void CloseComparison(object sender, EventArgs e)
		{
			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			this.comparisonTune = null;
			this.comparisonTunePath = null;
			ns60.EditorUtilities.UpdateMainWindowTitle(this);
			this.MenuItem16.Enabled = false;
			this.FirstViewMenuItem.Enabled = false;
			this.FirstViewMenuItem.Checked = false;
			this.SecondViewMenuItem.Enabled = false;
			this.SecondViewMenuItem.Checked = false;
			this.ThirdViewMenuItem.Enabled = false;
			this.ThirdViewMenuItem.Checked = false;
			this.MenuItem20.Enabled = false;
			this.MenuItem58.Enabled = false;
			this.FirstViewToolButton.Enabled = false;
			this.FirstViewToolButton.Checked = false;
			this.SecondViewToolButton.Enabled = false;
			this.SecondViewToolButton.Checked = false;
			this.ThirdViewToolButton.Enabled = false;
			this.ThirdViewToolButton.Checked = false;
			this.MenuItem51.Enabled = false;
			// Each child that implements IDeviceSession clears its model. NavigatorForm windows
			// are closed because they are built from both tunes.
			IEnumerator enumerator = base.MdiChildren.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					Form form = (Form)enumerator.Current;
					App.Validation.IDeviceSession session = form as App.Validation.IDeviceSession;
					if (session != null)
					{
						session.ClearModel();
					}
					if (form is ns35.NavigatorForm)
					{
						form.Close();
					}
				}
			}
			Cursor.Current = current;
		}

		/// <summary>
		/// Lists the same recent files as PopulateRecentFiles, but clicking an entry loads its path
		/// as the comparison tune.
		/// </summary>
		internal void PopulateComparisonRecent(object sender, EventArgs e)
		{
			this.ComparisonRecentMenuItem.DropDownItems.Clear();
			foreach (string text in ns60.EditorUtilities.GetRecentFiles(ns60.EditorUtilities.GetDisplaySettings()))
			{
				ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(text);
				toolStripMenuItem.Tag = text;
				toolStripMenuItem.Click += this.OpenRecentComparison;
				toolStripMenuItem.Image = this.RecentFileIconSource.Image;
				this.ComparisonRecentMenuItem.DropDownItems.Add(toolStripMenuItem);
			}
		}

		private void OpenRecentComparison(object sender, EventArgs e)
		{
			string text = (string)((ToolStripMenuItem)sender).Tag;
			this.OpenComparisonTune(text, null);
		}

		/// <summary>
		/// The three view choices are exclusive. The chosen menu item and toolbar button are
		/// checked and the other four cleared, and only then is ApplyComparisonMode called with the
		/// form.
		/// </summary>
		internal void SelectFirstView(object sender, EventArgs e)
		{
			this.FirstViewMenuItem.Checked = true;
			this.SecondViewMenuItem.Checked = false;
			this.ThirdViewMenuItem.Checked = false;
			this.FirstViewToolButton.Checked = true;
			this.SecondViewToolButton.Checked = false;
			this.ThirdViewToolButton.Checked = false;
			ns60.EditorUtilities.ApplyComparisonMode(this);
		}

		internal void SelectSecondView(object sender, EventArgs e)
		{
			this.FirstViewMenuItem.Checked = false;
			this.SecondViewMenuItem.Checked = true;
			this.ThirdViewMenuItem.Checked = false;
			this.FirstViewToolButton.Checked = false;
			this.SecondViewToolButton.Checked = true;
			this.ThirdViewToolButton.Checked = false;
			ns60.EditorUtilities.ApplyComparisonMode(this);
		}

		internal void SelectThirdView(object sender, EventArgs e)
		{
			this.FirstViewMenuItem.Checked = false;
			this.SecondViewMenuItem.Checked = false;
			this.ThirdViewMenuItem.Checked = true;
			this.FirstViewToolButton.Checked = false;
			this.SecondViewToolButton.Checked = false;
			this.ThirdViewToolButton.Checked = true;
			ns60.EditorUtilities.ApplyComparisonMode(this);
		}

		/// <summary>
		/// Focuses an open NavigatorForm, or builds one from the current and comparison tunes. Node
		/// selections in it are sent to ShowItem.
		/// </summary>
		internal void ShowComparisonLog(object sender, EventArgs e)
		{
			IEnumerator enumerator = base.MdiChildren.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					if (((Form)enumerator.Current) is ns35.NavigatorForm)
					{
						((Form)enumerator.Current).Focus();
						return;
					}
				}
				ns35.NavigatorForm form = new ns35.NavigatorForm(this.currentTune, this.comparisonTune);
				form.MdiParent = this;
				DisplaySettings.WindowBounds bounds = ns60.EditorUtilities.GetWindowBounds("comparisonLog", ns60.EditorUtilities.GetDisplaySettings());
				if (!bounds.size.IsEmpty)
				{
					form.Size = bounds.size;
				}
				if (!bounds.size.IsEmpty)
				{
					form.StartPosition = FormStartPosition.Manual;
					form.Location = bounds.location;
				}
				form.FormClosing += delegate(object closingSender, FormClosingEventArgs closingArgs)
				{
					if ((Control.ModifierKeys & Keys.Shift) == Keys.None)
					{
						ns60.EditorUtilities.GetDisplaySettings().SetWindowBounds("comparisonLog", new DisplaySettings.WindowBounds(form.WindowState == FormWindowState.Normal ? form.Location : form.RestoreBounds.Location, form.WindowState == FormWindowState.Normal ? form.Size : form.RestoreBounds.Size));
					}
					this.CalibrationDetailsMenuItem.Checked = false;
					this.CalibrationDetailsToolButton.Checked = false;
				};
				form.AddNodeSelectedHandler(new Func<int, bool>(this.ShowItem));
				form.Show();
			}
		}

		internal void HandleEmptyClick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Dereferences comparisonTune, so a comparison must be loaded. When the dialog returns OK,
		/// the tune is saved, then currentTune is set to null before CloseTune runs.
		/// </summary>
		internal void ShowComparisonDialog(object sender, EventArgs e)
		{
			using (ns49.SettingsDialog form = new ns49.SettingsDialog(this.currentTune, this.comparisonTune.class3179_0))
			{
				form.ShowDialog(this);
				if (form.DialogResult == DialogResult.OK)
				{
					this.SaveTune(null, null);
					this.currentTune = null;
					this.CloseTune(null, null);
				}
			}
		}

		/// <summary>
		/// Runs the Form41 read dialog and opens whatever file it reports. ExportResult is shared
		/// with a SelectionRelay whose callback stores the chosen path and closes the dialog. After
		/// ShowDialog returns, a non-null path is opened as the new tune, and closing without a
		/// selection leaves the path null.
		/// </summary>
		internal void ImportTune(object sender, EventArgs e)
		{
			MainForm.ExportResult result = new MainForm.ExportResult();
			ns29.ControllerList controllers = new ns29.ControllerList(ns60.EditorUtilities.smethod_1676(ns60.EditorUtilities.GetVehicleSettings()));
			ns50.ArchiveWriter archive = new ns50.ArchiveWriter(ns6.AppSession.DataFolder);
			// The selection filter is a cached static delegate, created on first use and reused
			// afterwards.
			Func<IList<int>, bool> filter = MainForm.HandlerCache.selectionFilter ?? (MainForm.HandlerCache.selectionFilter = new Func<IList<int>, bool>(MainForm.HandlerCache.instance.AcceptSelection));
			result.selectedFilePath = null;
			MainForm.SelectionRelay relay = new MainForm.SelectionRelay();
			relay.exportResult = result;
			relay.dialog = new ns52.Form41(ns6.AppSession.VehicleConnection, ns6.AppSession.ConverterHost, controllers, archive, filter);
			using (relay.dialog)
			{
				// Delegate.Combine appends the relay's callback to any handler ReadCompleted
				// already holds rather than replacing it.
				relay.dialog.ReadCompleted = (Action<string>)Delegate.Combine(relay.dialog.ReadCompleted, new Action<string>(relay.OnSelectionMade));
				relay.dialog.ShowDialog(this);
			}
			if (result.selectedFilePath != null)
			{
				this.OpenTune(result.selectedFilePath, null);
			}
		}

		internal void HandleEmptyClickTwo(object sender, EventArgs e)
		{
		}

		internal void HandleEmptyClickThree(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Toggles the unit converter window with the same close-or-open pattern and Shift-aware
		/// bounds saving as calibration details.
		/// </summary>
		internal void ShowUnitConversion(object sender, EventArgs e)
		{
			IEnumerator enumerator = base.MdiChildren.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					if (((Form)enumerator.Current) is ns38.UnitConverterForm)
					{
						((Form)enumerator.Current).Close();
						this.UnitConversionMenuItem.Checked = false;
						this.UnitConversionToolButton.Checked = false;
						return;
					}
				}
				this.UnitConversionMenuItem.Checked = true;
				this.UnitConversionToolButton.Checked = true;
				ns38.UnitConverterForm form = new ns38.UnitConverterForm();
				form.MdiParent = this;
				DisplaySettings.WindowBounds bounds = ns60.EditorUtilities.GetWindowBounds("unitConversion", ns60.EditorUtilities.GetDisplaySettings());
				if (!bounds.size.IsEmpty)
				{
					form.Size = bounds.size;
				}
				if (!bounds.size.IsEmpty)
				{
					form.StartPosition = FormStartPosition.Manual;
					form.Location = bounds.location;
				}
				form.FormClosing += delegate(object closingSender, FormClosingEventArgs closingArgs)
				{
					if ((Control.ModifierKeys & Keys.Shift) == Keys.None)
					{
						ns60.EditorUtilities.GetDisplaySettings().SetWindowBounds("unitConversion", new DisplaySettings.WindowBounds(form.WindowState == FormWindowState.Normal ? form.Location : form.RestoreBounds.Location, form.WindowState == FormWindowState.Normal ? form.Size : form.RestoreBounds.Size));
					}
					this.UnitConversionMenuItem.Checked = false;
					this.UnitConversionToolButton.Checked = false;
				};
				form.Show();
			}
		}

		/// <summary>
		/// Focuses an open CalculatorForm or opens a new one; no bounds are kept for it.
		/// </summary>
		internal void ShowChart(object sender, EventArgs e)
		{
			IEnumerator enumerator = base.MdiChildren.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					if (((Form)enumerator.Current) is ns32.CalculatorForm)
					{
						((Form)enumerator.Current).Focus();
						return;
					}
				}
				new ns32.CalculatorForm
				{
					MdiParent = this
				}.Show();
			}
		}

		internal void ShowAbout(object sender, EventArgs e)
		{
			using (EldevoEditor.AboutForm form = new EldevoEditor.AboutForm())
			{
				form.ShowDialog(this);
			}
		}

		internal void HandleEmptyClickFour(object sender, EventArgs e)
		{
		}

		internal void HandleEmptyClickFive(object sender, EventArgs e)
		{
		}

		internal void HandleEmptyClickSix(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Cascade and the two tile layouts defer fully to Form.LayoutMdi.
		/// </summary>
		internal void CascadeWindows(object sender, EventArgs e)
		{
			base.LayoutMdi(MdiLayout.Cascade);
		}

		internal void TileWindowsVertically(object sender, EventArgs e)
		{
			base.LayoutMdi(MdiLayout.TileVertical);
		}

		internal void TileWindowsHorizontally(object sender, EventArgs e)
		{
			base.LayoutMdi(MdiLayout.TileHorizontal);
		}

		/// <summary>
		/// Closes and disposes every MDI child. MdiChildren returns an array copy, so closing
		/// children does not disturb the loop.
		/// </summary>
		internal void CloseAllWindows(object sender, EventArgs e)
		{
			IEnumerator enumerator = base.MdiChildren.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					Form form = (Form)enumerator.Current;
					form.Close();
					form.Dispose();
				}
			}
		}

		/// <summary>
		/// Starts the help page address through the shell. Any exception is caught and reported in
		/// a message box instead of propagating.
		/// </summary>
		internal void OpenHelp(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://www.vendor.example/help/ELDEVO-Editor/");
			}
			catch
			{
				MessageBox.Show("Unable to open http://www.vendor.example/help/ELDEVO-Editor/");
			}
		}

		/// <summary>
		/// Form35 receives the controller list from the vehicle settings and the first-seen times
		/// recorded for that list in the data folder.
		/// </summary>
		internal void ShowVehicleInfo(object sender, EventArgs e)
		{
			using (ns35.Form35 form = new ns35.Form35(ns60.EditorUtilities.smethod_1676(ns60.EditorUtilities.GetVehicleSettings()), ns60.EditorUtilities.GetFirstSeenTimes(ns60.EditorUtilities.smethod_1676(ns60.EditorUtilities.GetVehicleSettings()), ns6.AppSession.DataFolder)))
			{
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// Opens LicenseResyncForm modally with the session's vehicle connection, converter host
		/// and data folder.
		/// </summary>
		internal void ShowSuiteOptions(object sender, EventArgs e)
		{
			using (ns55.LicenseResyncForm form = new ns55.LicenseResyncForm(ns6.AppSession.VehicleConnection, ns6.AppSession.ConverterHost, ns6.AppSession.DataFolder))
			{
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// Toggles Form51 in the same way as calibration details. OnShown also calls it when
		/// startup flag bit 1 is set.
		/// </summary>
		internal void ShowEldevoSuiteInfo(object sender, EventArgs e)
		{
			IEnumerator enumerator = base.MdiChildren.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					if (((Form)enumerator.Current) is ns58.Form51)
					{
						((Form)enumerator.Current).Close();
						this.EldevoSuiteInfoMenuItem.Checked = false;
						this.EldevoSuiteInfoToolButton.Checked = false;
						return;
					}
				}
				this.EldevoSuiteInfoMenuItem.Checked = true;
				this.EldevoSuiteInfoToolButton.Checked = true;
				ns58.Form51 form = new ns58.Form51(ns6.AppSession.VehicleConnection, ns6.AppSession.ConverterHost, ns6.AppSession.DataFolder);
				form.MdiParent = this;
				DisplaySettings.WindowBounds bounds = ns60.EditorUtilities.GetWindowBounds("eldevoSuiteInfo", ns60.EditorUtilities.GetDisplaySettings());
				if (!bounds.size.IsEmpty)
				{
					form.Size = bounds.size;
				}
				if (!bounds.size.IsEmpty)
				{
					form.StartPosition = FormStartPosition.Manual;
					form.Location = bounds.location;
				}
				form.FormClosing += delegate(object closingSender, FormClosingEventArgs closingArgs)
				{
					if ((Control.ModifierKeys & Keys.Shift) == Keys.None)
					{
						ns60.EditorUtilities.GetDisplaySettings().SetWindowBounds("eldevoSuiteInfo", new DisplaySettings.WindowBounds(form.WindowState == FormWindowState.Normal ? form.Location : form.RestoreBounds.Location, form.WindowState == FormWindowState.Normal ? form.Size : form.RestoreBounds.Size));
					}
					this.EldevoSuiteInfoMenuItem.Checked = false;
					this.EldevoSuiteInfoToolButton.Checked = false;
				};
				form.Show();
			}
		}

		/// <summary>
		/// Lets the user edit the controller list in Form34. Settings and first-seen times are
		/// updated only when the XOR hash of the entries differs before and after the dialog.
		/// </summary>
		internal void ApplySelectionChanges(object sender, EventArgs e)
		{
			IList<ns27.ControllerEntry> list = ns60.EditorUtilities.smethod_1676(ns60.EditorUtilities.GetVehicleSettings());
			// The XOR of entry hash codes does not depend on order. Hashes 5 then 3 give 0^5=5 and
			// 5^3=6, and 3 then 5 also give 6, so reordering alone does not count as a change.
			int hashBefore = list.Aggregate(0, MainForm.HandlerCache.hashAggregator ?? (MainForm.HandlerCache.hashAggregator = new Func<int, ns27.ControllerEntry, int>(MainForm.HandlerCache.instance.CombineHash)));
			using (ns35.Form34 form = new ns35.Form34(list))
			{
				form.ShowDialog(this);
				int hashAfter = form.Aggregate(0, MainForm.HandlerCache.logHashAggregator ?? (MainForm.HandlerCache.logHashAggregator = new Func<int, ns27.ControllerEntry, int>(MainForm.HandlerCache.instance.CombineLogHash)));
				if (hashBefore != hashAfter)
				{
					// On a change, the dialog's entries are written back to the vehicle settings.
					// Each entry whose key is missing from the archive gets the current time as
					// its first-seen time.
					ns60.EditorUtilities.smethod_3059(form, ns60.EditorUtilities.GetVehicleSettings());
					bool changed = false;
					ns50.ArchiveWriter archive = new ns50.ArchiveWriter(ns6.AppSession.DataFolder);
					foreach (ns27.ControllerEntry entry in form)
					{
						if (!archive.dictionary_0.ContainsKey(ns60.EditorUtilities.smethod_1080(entry)))
						{
							archive.dictionary_0[ns60.EditorUtilities.smethod_1080(entry)] = DateTime.Now;
							changed = true;
						}
					}
					// The archive is saved only if at least one new key was added.
					if (changed)
					{
						ns60.EditorUtilities.SaveArchive(archive);
					}
				}
			}
		}

		/// <summary>
		/// Opens Form48 modally with the session's vehicle connection.
		/// </summary>
		internal void ShowLogin(object sender, EventArgs e)
		{
			using (ns55.Form48 form = new ns55.Form48(ns6.AppSession.VehicleConnection))
			{
				form.ShowDialog(this);
			}
		}

		internal void ShowSettings(object sender, EventArgs e)
		{
			using (Form44 form = new Form44())
			{
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// Focuses an open SessionItemsForm, or opens one with the current tune, comparison mode
		/// and comparison tune. Its bounds are saved under favorites.
		/// </summary>
		internal void ShowFavorites(object sender, EventArgs e)
		{
			IEnumerator enumerator = base.MdiChildren.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					if (((Form)enumerator.Current) is ns2.SessionItemsForm)
					{
						((Form)enumerator.Current).Focus();
						return;
					}
				}
				ns2.SessionItemsForm form = new ns2.SessionItemsForm(this.currentTune, ns60.EditorUtilities.GetComparisonMode(this), this.comparisonTune);
				form.MdiParent = this;
				DisplaySettings.WindowBounds bounds = ns60.EditorUtilities.GetWindowBounds("favorites", ns60.EditorUtilities.GetDisplaySettings());
				if (!bounds.size.IsEmpty)
				{
					form.Size = bounds.size;
				}
				if (!bounds.size.IsEmpty)
				{
					form.StartPosition = FormStartPosition.Manual;
					form.Location = bounds.location;
				}
				form.FormClosing += delegate(object closingSender, FormClosingEventArgs closingArgs)
				{
					if ((Control.ModifierKeys & Keys.Shift) == Keys.None)
					{
						ns60.EditorUtilities.GetDisplaySettings().SetWindowBounds("favorites", new DisplaySettings.WindowBounds(form.WindowState == FormWindowState.Normal ? form.Location : form.RestoreBounds.Location, form.WindowState == FormWindowState.Normal ? form.Size : form.RestoreBounds.Size));
					}
				};
				form.Show();
			}
		}

		/// <summary>
		/// Each category handler parses a fixed category path with '/' as the separator and shows
		/// that page on the form.
		/// </summary>
		internal void OpenOperatingSystemPage(object sender, EventArgs e)
		{
			ns60.EditorUtilities.ShowCategoryPage(ns60.EditorUtilities.ParseCategory("Operating System", '/'), this);
		}

		internal void OpenEnginePage(object sender, EventArgs e)
		{
			ns60.EditorUtilities.ShowCategoryPage(ns60.EditorUtilities.ParseCategory("Engine", '/'), this);
		}

		internal void OpenEngineDiagnosticsPage(object sender, EventArgs e)
		{
			ns60.EditorUtilities.ShowCategoryPage(ns60.EditorUtilities.ParseCategory("Engine Diagnostics", '/'), this);
		}

		internal void OpenTransmissionPage(object sender, EventArgs e)
		{
			ns60.EditorUtilities.ShowCategoryPage(ns60.EditorUtilities.ParseCategory("Transmission", '/'), this);
		}

		internal void OpenTransmissionDiagnosticsPage(object sender, EventArgs e)
		{
			ns60.EditorUtilities.ShowCategoryPage(ns60.EditorUtilities.ParseCategory("Transmission Diagnostics", '/'), this);
		}

		internal void OpenFuelSystemPage(object sender, EventArgs e)
		{
			ns60.EditorUtilities.ShowCategoryPage(ns60.EditorUtilities.ParseCategory("Fuel System", '/'), this);
		}

		internal void OpenSystemPage(object sender, EventArgs e)
		{
			ns60.EditorUtilities.ShowCategoryPage(ns60.EditorUtilities.ParseCategory("System", '/'), this);
		}

		internal void OpenSpeedometerPage(object sender, EventArgs e)
		{
			ns60.EditorUtilities.ShowCategoryPage(ns60.EditorUtilities.ParseCategory("Speedometer", '/'), this);
		}

		/// <summary>
		/// Returns false when the id is unknown or no loaded model contains it. Returns true once a
		/// window has been shown or brought forward.
		/// </summary>
		private bool ShowItem(int itemId)
		{
			ns2.Holding item = ns60.EditorUtilities.FindItem(itemId);
			if (item == null)
			{
				return false;
			}
			if (item.kind == ns2.Holding.ListItemKind.Table)
			{
				// For tables, an already open Form15 for this id is brought to the front instead
				// of opening a second one.
				foreach (Form form in base.MdiChildren)
				{
					if (form is Form15 && (form as Form15).Table.id == itemId)
					{
						form.BringToFront();
						return true;
					}
				}
				ns15.DataModel model = null;
				// Every item pair is scanned without stopping, so the last pair that contains the
				// id wins. Within a pair, the master is preferred over the slave.
				foreach (ns7.ItemPair pair in this.currentTune.ilist_0)
				{
					if (pair.master != null && ns60.EditorUtilities.HasItem(pair.master, itemId))
					{
						model = pair.master;
					}
					else if (pair.slave != null && ns60.EditorUtilities.HasItem(pair.slave, itemId))
					{
						model = pair.slave;
					}
				}
				if (model == null)
				{
					return false;
				}
				ns45.DataSource source = ns60.EditorUtilities.FindTable(model, item.id);
				// FindMatchingModel receives the comparison tune, which is null when no comparison
				// is loaded.
				ns15.DataModel comparisonModel = ns60.EditorUtilities.FindMatchingModel(model, this.comparisonTune);
				Form itemForm;
				// The table's form kind selects the window: const_19 gives Form16, const_20 gives
				// Form17, and any other kind gives Form15.
				if (source.formKind == ItemFormKind.const_19)
				{
					itemForm = new ns30.Form16(item, model, source, ns60.EditorUtilities.GetComparisonMode(this), comparisonModel);
				}
				else if (source.formKind == ItemFormKind.const_20)
				{
					itemForm = new ns10.Form17(item, model, source, ns60.EditorUtilities.GetComparisonMode(this), comparisonModel);
				}
				else
				{
					itemForm = new Form15(item, model, source, ns60.EditorUtilities.GetComparisonMode(this), comparisonModel);
				}
				itemForm.MdiParent = this;
				itemForm.Show();
			}
			else
			{
				// Non-table items are shown on the page for their category.
				ns60.EditorUtilities.ShowItemOnCategoryPage(this, ns60.EditorUtilities.GetCategoryPage(item.category), item.category);
			}
			return true;
		}

		/// <summary>
		/// Disposes the designer component container before the base form cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Static cache over the editor database in the program folder. It is initialized no later
		/// than the first static field access in Main, which is before the constructor checks
		/// whether that file exists.
		/// </summary>
		private static ns10.EditorDatabaseCache<ns36.EditorRecord> databaseCache = new ns10.EditorDatabaseCache<ns36.EditorRecord>(ns62.DatabaseSchema.class907_8, new ns49.DatabaseOptions(), ns60.EditorUtilities.GetProgramFolder() + "\\Editor.HPTdb");

		/// <summary>
		/// Set at the very start of Main.
		/// </summary>
		private static DateTime startTime;

		/// <summary>
		/// Command-line paths set in the constructor and read once in OnShown; null when the
		/// argument was not supplied.
		/// </summary>
		private readonly string startupTunePath;

		private readonly string startupComparisonPath;

		/// <summary>
		/// Passed to the tune history window.
		/// </summary>
		private ns60.DeviceList deviceList;

		/// <summary>
		/// The loaded tune and its file path; the export, comparison and item windows all read
		/// these.
		/// </summary>
		internal ns15.ProjectModel currentTune;

		internal string currentTunePath;

		/// <summary>
		/// Comparison tune and its path, both reset to null by CloseComparison.
		/// </summary>
		internal ns15.ProjectModel comparisonTune;

		internal string comparisonTunePath;

		/// <summary>
		/// While set, UpdateMenuVisibility recomputes the capability-dependent menu items; it
		/// clears the flag afterwards.
		/// </summary>
		private bool menuVisibilityDirty;

		private IContainer components;

		/// <summary>
		/// Designer-created menu and toolbar fields; the handlers above change their Checked,
		/// Enabled and Visible state.
		/// </summary>
		internal MenuStrip MainMenu;

		internal ToolStripMenuItem MenuItem0;

		internal ToolStripMenuItem MenuItem1;

		internal ToolStripMenuItem MenuItem2;

		internal ToolStripSeparator MenuSeparator0;

		internal ToolStripMenuItem MenuItem3;

		internal ToolStripMenuItem MenuItem4;

		internal ToolStripSeparator MenuSeparator1;

		internal ToolStripMenuItem RecentFilesMenuItem;

		internal ToolStripSeparator MenuSeparator2;

		internal ToolStripMenuItem MenuItem6;

		internal ToolStripMenuItem MenuItem7;

		internal ToolStripMenuItem CalibrationDetailsMenuItem;

		internal ToolStripMenuItem TuneHistoryMenuItem;

		internal ToolStripSeparator MenuSeparator3;

		internal ToolStripMenuItem MenuItem10;

		internal ToolStripSeparator MenuSeparator4;

		internal ToolStripMenuItem MenuItem11;

		internal ToolStripMenuItem StartupModeOneMenuItem;

		internal ToolStripMenuItem StartupModeTwoMenuItem;

		internal ToolStripMenuItem MenuItem14;

		internal ToolStripMenuItem MenuItem15;

		internal ToolStripMenuItem MenuItem16;

		internal ToolStripSeparator MenuSeparator5;

		internal ToolStripMenuItem FirstViewMenuItem;

		internal ToolStripMenuItem SecondViewMenuItem;

		internal ToolStripMenuItem ThirdViewMenuItem;

		internal ToolStripSeparator MenuSeparator6;

		internal ToolStripMenuItem MenuItem20;

		internal ToolStripMenuItem MenuItem21;

		internal ToolStripMenuItem MenuItem22;

		internal ToolStripSeparator MenuSeparator7;

		internal ToolStripMenuItem MenuItem23;

		internal ToolStripSeparator MenuSeparator8;

		internal ToolStripMenuItem MenuItem24;

		internal ToolStripMenuItem MenuItem25;

		internal ToolStripMenuItem UnitConversionMenuItem;

		internal ToolStripMenuItem MenuItem27;

		internal ToolStripSeparator MenuSeparator9;

		internal ToolStripMenuItem MenuItem28;

		internal ToolStripSeparator MenuSeparator10;

		internal ToolStripMenuItem MenuItem29;

		internal ToolStripMenuItem MenuItem30;

		internal ToolStripMenuItem MenuItem31;

		internal ToolStripMenuItem MenuItem32;

		internal ToolStripMenuItem MenuItem33;

		internal ToolStripMenuItem MenuItem34;

		internal ToolStripMenuItem MenuItem35;

		internal ToolStripMenuItem MenuItem36;

		internal ToolStripMenuItem MenuItem37;

		internal ToolStripMenuItem MenuItem38;

		internal ToolStripSeparator MenuSeparator11;

		internal ToolStripMenuItem MenuItem39;

		internal ToolStripMenuItem EldevoSuiteInfoMenuItem;

		internal ToolStripSeparator MenuSeparator12;

		internal ToolStripMenuItem MenuItem41;

		internal ToolStrip MainToolbar;

		internal ToolStripButton ToolbarButton0;

		internal ToolStripButton ToolbarButton1;

		internal ToolStripButton ToolbarButton2;

		internal ToolStripButton ToolbarButton3;

		internal ToolStripButton ToolbarButton4;

		internal ToolStripButton ToolbarButton5;

		internal ToolStripButton ToolbarButton6;

		internal ToolStripButton ToolbarButton7;

		internal PictureBox LogoPictureBox;

		internal ToolStrip SecondaryToolbar;

		internal ToolStripButton ToolbarButton8;

		internal ToolStripButton ToolbarButton9;

		internal ToolStripSeparator ToolbarSeparator0;

		internal ToolStripButton CalibrationDetailsToolButton;

		internal ToolStripButton TuneHistoryToolButton;

		internal ToolStripSeparator ToolbarSeparator1;

		internal ToolStripButton ToolbarButton12;

		internal ToolStripButton FirstViewToolButton;

		internal ToolStripButton SecondViewToolButton;

		internal ToolStripButton ThirdViewToolButton;

		internal ToolStripSeparator ToolbarSeparator2;

		internal ToolStripButton UnitConversionToolButton;

		internal ToolStripSeparator ToolbarSeparator3;

		internal ToolStripButton ToolbarButton17;

		internal ToolStripButton ToolbarButton18;

		internal ToolStripSeparator ToolbarSeparator4;

		internal ToolStripButton EldevoSuiteInfoToolButton;

		internal ToolStripMenuItem MenuItem42;

		/// <summary>
		/// Its Image is reused as the icon of each generated recent-file entry.
		/// </summary>
		internal ToolStripMenuItem RecentFileIconSource;

		internal ToolStripButton ToolbarButton20;

		internal ToolStripMenuItem ComparisonRecentMenuItem;

		internal ToolStripMenuItem MenuItem45;

		internal ToolStripSeparator MenuSeparator18;

		internal ToolStripMenuItem MenuItem46;

		internal ToolStripMenuItem MenuItem47;

		internal ToolStripButton ToolbarButton21;

		internal ToolStripMenuItem MenuItem48;

		internal ToolStripSeparator MenuSeparator19;

		internal ToolStripMenuItem ToggleFlagMenuItem;

		internal ToolStripSeparator MenuSeparator20;

		internal ToolStripMenuItem MenuItem50;

		internal ToolStripSeparator MenuSeparator21;

		internal ToolStripMenuItem MenuItem51;

		internal ToolStripMenuItem MenuItem52;

		internal ToolStripMenuItem MenuItem53;

		internal ToolStripMenuItem MenuItem54;

		internal ToolStripMenuItem MenuItem55;

		internal ToolStripMenuItem MenuItem56;

		internal ToolStripMenuItem MenuItem57;

		internal ToolStripLabel ToolbarLabel;

		internal ToolStripMenuItem MenuItem58;

		internal ToolStripMenuItem MenuItem59;

		internal ToolStripMenuItem MenuItem60;

		internal ToolStripMenuItem MenuItem61;

		internal ToolStripMenuItem MenuItem62;

		internal ToolStripSeparator MenuSeparator22;

		internal ToolStripMenuItem MenuItem63;

		internal ToolStripMenuItem MenuItem64;

		internal ToolStripMenuItem MenuItem65;

		internal ToolStripMenuItem MenuItem66;

		internal ToolStripMenuItem MenuItem67;

		internal ToolStripSeparator MenuSeparator23;

		internal ToolStripMenuItem MenuItem68;

		internal ToolStripSeparator MenuSeparator24;

		private sealed partial class HandlerCache
		{
			/// <summary>
			/// Single instance whose methods back the static delegate fields below. Each field is
			/// filled on first use through ?? and then reused.
			/// </summary>
			public static readonly MainForm.HandlerCache instance = new MainForm.HandlerCache();

			public static EventHandler mdiClientResizeHandler;

			public static FormClosingEventHandler volumetricClosingHandler;

			public static FormClosingEventHandler virtualTorqueClosingHandler;

			public static FormClosingEventHandler speedDensityClosingHandler;

			public static FormClosingEventHandler torqueInverseClosingHandler;

			public static FormClosingEventHandler effectiveAreaClosingHandler;

			public static Func<IList<int>, bool> selectionFilter;

			public static Func<int, ns27.ControllerEntry, int> hashAggregator;

			public static Func<int, ns27.ControllerEntry, int> logHashAggregator;

			internal void RepaintMdiClient(object sender, EventArgs e)
			{
				((MdiClient)sender).Invalidate();
			}

			/// <summary>
			/// Reads the form from sender and saves its normal-state bounds under
			/// virtualVolumetricEfficiency unless Shift is held; a sender that is not a Form is
			/// ignored.
			/// </summary>
			internal void SaveVolumetricEfficiencyBounds(object sender, FormClosingEventArgs e)
			{
				Form form = sender as Form;
				if (form != null && (Control.ModifierKeys & Keys.Shift) == Keys.None)
				{
					ns60.EditorUtilities.GetDisplaySettings().SetWindowBounds("virtualVolumetricEfficiency", new DisplaySettings.WindowBounds(form.WindowState == FormWindowState.Normal ? form.Location : form.RestoreBounds.Location, form.WindowState == FormWindowState.Normal ? form.Size : form.RestoreBounds.Size));
				}
			}

			/// <summary>
			/// Same as the VE handler, stored under virtualTorque.
			/// </summary>
			internal void SaveVirtualTorqueBounds(object sender, FormClosingEventArgs e)
			{
				Form form = sender as Form;
				if (form != null && (Control.ModifierKeys & Keys.Shift) == Keys.None)
				{
					ns60.EditorUtilities.GetDisplaySettings().SetWindowBounds("virtualTorque", new DisplaySettings.WindowBounds(form.WindowState == FormWindowState.Normal ? form.Location : form.RestoreBounds.Location, form.WindowState == FormWindowState.Normal ? form.Size : form.RestoreBounds.Size));
				}
			}

			internal void SaveSpeedDensityBounds(object sender, FormClosingEventArgs e)
			{
				Form form = sender as Form;
				if (form != null && (Control.ModifierKeys & Keys.Shift) == Keys.None)
				{
					ns60.EditorUtilities.GetDisplaySettings().SetWindowBounds("speedDensity", new DisplaySettings.WindowBounds(form.WindowState == FormWindowState.Normal ? form.Location : form.RestoreBounds.Location, form.WindowState == FormWindowState.Normal ? form.Size : form.RestoreBounds.Size));
				}
			}

			internal void SaveTorqueInverseBounds(object sender, FormClosingEventArgs e)
			{
				Form form = sender as Form;
				if (form != null && (Control.ModifierKeys & Keys.Shift) == Keys.None)
				{
					ns60.EditorUtilities.GetDisplaySettings().SetWindowBounds("torqueInverse", new DisplaySettings.WindowBounds(form.WindowState == FormWindowState.Normal ? form.Location : form.RestoreBounds.Location, form.WindowState == FormWindowState.Normal ? form.Size : form.RestoreBounds.Size));
				}
			}

			internal void SaveEffectiveAreaBounds(object sender, FormClosingEventArgs e)
			{
				Form form = sender as Form;
				if (form != null && (Control.ModifierKeys & Keys.Shift) == Keys.None)
				{
					ns60.EditorUtilities.GetDisplaySettings().SetWindowBounds("effectiveArea", new DisplaySettings.WindowBounds(form.WindowState == FormWindowState.Normal ? form.Location : form.RestoreBounds.Location, form.WindowState == FormWindowState.Normal ? form.Size : form.RestoreBounds.Size));
				}
			}

			/// <summary>
			/// XOR folding step for entry hash codes, used with a seed of 0 over the settings list.
			/// </summary>
			internal int CombineHash(int hash, ns27.ControllerEntry entry)
			{
				return hash ^ entry.GetHashCode();
			}

			/// <summary>
			/// The same XOR step, applied to the entries held by the dialog.
			/// </summary>
			internal int CombineLogHash(int hash, ns27.ControllerEntry entry)
			{
				return hash ^ entry.GetHashCode();
			}
		}

		/// <summary>
		/// Mutable holder so the dialog callback can hand its chosen path back to ImportTune after
		/// ShowDialog returns.
		/// </summary>
		private sealed class ExportResult
		{
			public string selectedFilePath;
		}

		/// <summary>
		/// Links the dialog and the result holder for OnSelectionMade. Both fields must be set
		/// before the dialog raises ReadCompleted.
		/// </summary>
		private sealed class SelectionRelay
		{
			internal void OnSelectionMade(string selectedPath)
			{
				this.exportResult.selectedFilePath = selectedPath;
				this.dialog.Close();
			}

			public ns52.Form41 dialog;

			public MainForm.ExportResult exportResult;
		}

		/// <summary>
		/// Closing-handler state for a Form21 window. It saves the window's normal-state bounds
		/// under parameterGroup unless Shift is held, stores its pages display mode as the startup
		/// mode, and clears toolbar buttons 0 through 7. Both fields must be set before the event
		/// fires.
		/// </summary>
		internal sealed class ParameterGroupsClosing
		{
			internal void OnParameterGroupsClosing(object sender, FormClosingEventArgs e)
			{
				if ((Control.ModifierKeys & Keys.Shift) == Keys.None)
				{
					ns60.EditorUtilities.GetDisplaySettings().SetWindowBounds("parameterGroup", new DisplaySettings.WindowBounds(this.parameterGroupsForm.WindowState == FormWindowState.Normal ? this.parameterGroupsForm.Location : this.parameterGroupsForm.RestoreBounds.Location, this.parameterGroupsForm.WindowState == FormWindowState.Normal ? this.parameterGroupsForm.Size : this.parameterGroupsForm.RestoreBounds.Size));
				}
				ns60.EditorUtilities.SaveStartupMode(this.mainForm, ns60.EditorUtilities.GetPagesDisplayMode(this.parameterGroupsForm));
				this.mainForm.ToolbarButton0.Checked = false;
				this.mainForm.ToolbarButton1.Checked = false;
				this.mainForm.ToolbarButton2.Checked = false;
				this.mainForm.ToolbarButton3.Checked = false;
				this.mainForm.ToolbarButton4.Checked = false;
				this.mainForm.ToolbarButton5.Checked = false;
				this.mainForm.ToolbarButton6.Checked = false;
				this.mainForm.ToolbarButton7.Checked = false;
			}

			public App.Annotations.Form21 parameterGroupsForm;

			public MainForm mainForm;
		}
	}
}
