using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ns15;
using ns3;
using ns49;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds the main window's: its layout, built from the
	/// fields MainForm declares and hooked to its handlers.
	/// </summary>
	internal static partial class EditorUtilities
	{
		private static ToolStripMenuItem NewMenuItem(string text, EventHandler handler)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(text);
			if (handler != null)
			{
				item.Click += handler;
			}
			return item;
		}

		/// <summary>
		/// The main window's designer code: the menu, the category toolbar and the secondary
		/// toolbar, each item hooked to the MainForm handler its name says. Items that need an open
		/// tune or comparison start disabled; OpenTune and OpenComparisonTune enable them.
		/// </summary>
		internal static void InitializeMainWindow(ns0.MainForm form)
		{
			form.SuspendLayout();

			form.MenuItem1 = NewMenuItem("&Open...", form.ReloadTune);
			form.MenuItem1.ShortcutKeys = Keys.Control | Keys.O;
			form.MenuItem2 = NewMenuItem("&Save", form.SaveTune);
			form.MenuItem2.ShortcutKeys = Keys.Control | Keys.S;
			form.MenuItem3 = NewMenuItem("&Close", form.CloseTune);
			form.MenuSeparator0 = new ToolStripSeparator();
			form.MenuItem4 = NewMenuItem("&Export...", form.ExportTune);
			form.MenuItem48 = NewMenuItem("Export &validated...", form.ExportValidatedTune);
			form.MenuItem45 = NewMenuItem("&Read from vehicle...", form.ImportTune);
			form.MenuSeparator1 = new ToolStripSeparator();
			form.RecentFilesMenuItem = NewMenuItem("&Recent files", null);
			form.RecentFilesMenuItem.DropDownOpening += form.PopulateRecentFiles;
			form.RecentFilesMenuItem.DropDownItems.Add(new ToolStripMenuItem("(none)"));
			form.RecentFileIconSource = NewMenuItem(string.Empty, null);
			form.RecentFileIconSource.Image = new Bitmap(16, 16);
			form.RecentFileIconSource.Visible = false;
			form.MenuSeparator2 = new ToolStripSeparator();
			form.MenuItem6 = NewMenuItem("E&xit", form.ExitApplication);
			form.MenuItem0 = NewMenuItem("&File", null);
			form.MenuItem0.DropDownItems.AddRange(new ToolStripItem[] { form.MenuItem1, form.MenuItem2, form.MenuItem3, form.MenuSeparator0, form.MenuItem4, form.MenuItem48, form.MenuItem45, form.MenuSeparator1, form.RecentFilesMenuItem, form.RecentFileIconSource, form.MenuSeparator2, form.MenuItem6 });

			form.CalibrationDetailsMenuItem = NewMenuItem("Calibration &details", form.ShowCalibrationDetails);
			form.TuneHistoryMenuItem = NewMenuItem("Tune &history", form.ShowTuneHistory);
			form.MenuSeparator3 = new ToolStripSeparator();
			form.MenuItem10 = NewMenuItem("&Navigator", form.ShowNavigator);
			form.MenuItem46 = NewMenuItem("&Favorites", form.ShowFavorites);
			form.MenuItem47 = NewMenuItem("Data &viewer", form.ShowDataViewer);
			form.MenuSeparator4 = new ToolStripSeparator();
			form.StartupModeOneMenuItem = NewMenuItem("Mode &1", form.SelectStartupModeOne);
			form.StartupModeTwoMenuItem = NewMenuItem("Mode &2", form.SelectStartupModeTwo);
			form.MenuItem11 = NewMenuItem("&Startup mode", null);
			form.MenuItem11.DropDownItems.AddRange(new ToolStripItem[] { form.StartupModeOneMenuItem, form.StartupModeTwoMenuItem });
			form.MenuSeparator19 = new ToolStripSeparator();
			form.ToggleFlagMenuItem = NewMenuItem("&Flag", form.ToggleFlag);
			form.ToggleFlagMenuItem.Checked = GetFlagSetting(GetDisplaySettings());
			form.MenuItem7 = NewMenuItem("&Tune", null);
			form.MenuItem7.Enabled = false;
			form.MenuItem7.DropDownItems.AddRange(new ToolStripItem[] { form.CalibrationDetailsMenuItem, form.TuneHistoryMenuItem, form.MenuSeparator3, form.MenuItem10, form.MenuItem46, form.MenuItem47, form.MenuSeparator4, form.MenuItem11, form.MenuSeparator19, form.ToggleFlagMenuItem });

			form.MenuItem15 = NewMenuItem("&Open comparison...", form.LoadComparisonFromDialog);
			form.ComparisonRecentMenuItem = NewMenuItem("&Recent files", null);
			form.ComparisonRecentMenuItem.DropDownOpening += form.PopulateComparisonRecent;
			form.ComparisonRecentMenuItem.DropDownItems.Add(new ToolStripMenuItem("(none)"));
			form.MenuItem16 = NewMenuItem("&Close comparison", form.CloseComparison);
			form.MenuSeparator5 = new ToolStripSeparator();
			form.FirstViewMenuItem = NewMenuItem("&Values", form.SelectFirstView);
			form.SecondViewMenuItem = NewMenuItem("Co&mparison", form.SelectSecondView);
			form.ThirdViewMenuItem = NewMenuItem("&Difference", form.SelectThirdView);
			form.MenuSeparator6 = new ToolStripSeparator();
			form.MenuItem20 = NewMenuItem("Comparison &log", form.ShowComparisonLog);
			form.MenuItem58 = NewMenuItem("Comparison &settings...", form.ShowComparisonDialog);
			form.MenuItem51 = NewMenuItem("&Swap", form.HandleEmptyClick);
			form.MenuItem14 = NewMenuItem("&Compare", null);
			form.MenuItem14.DropDownItems.AddRange(new ToolStripItem[] { form.MenuItem15, form.ComparisonRecentMenuItem, form.MenuItem16, form.MenuSeparator5, form.FirstViewMenuItem, form.SecondViewMenuItem, form.ThirdViewMenuItem, form.MenuSeparator6, form.MenuItem20, form.MenuItem58, form.MenuItem51 });

			form.MenuItem50 = NewMenuItem("Virtual &VE...", form.ShowVolumetricEfficiency);
			form.MenuItem61 = NewMenuItem("Virtual &torque...", form.ShowVirtualTorque);
			form.MenuItem65 = NewMenuItem("&Speed density...", form.ShowSpeedDensity);
			form.MenuItem64 = NewMenuItem("Torque &inverse...", form.ShowTorqueInverse);
			form.MenuItem66 = NewMenuItem("&Effective area...", form.ShowEffectiveArea);
			form.MenuItem57 = NewMenuItem("Scale &parameters...", form.ShowParameterGroups);
			form.MenuItem60 = NewMenuItem("Add s&lave data", form.AddSlaveData);
			form.MenuSeparator20 = new ToolStripSeparator();
			form.MenuItem22 = NewMenuItem("&User-defined parameters", form.ShowUserParameters);
			form.UnitConversionMenuItem = NewMenuItem("U&nit conversion", form.ShowUnitConversion);
			form.MenuItem27 = NewMenuItem("&Chart", form.ShowChart);
			form.MenuSeparator21 = new ToolStripSeparator();
			form.MenuItem23 = NewMenuItem("&Idle", form.HandleIdleClick);
			form.MenuItem21 = NewMenuItem("T&ools", null);
			form.MenuItem21.DropDownItems.AddRange(new ToolStripItem[] { form.MenuItem50, form.MenuItem61, form.MenuItem65, form.MenuItem64, form.MenuItem66, form.MenuItem57, form.MenuItem60, form.MenuSeparator20, form.MenuItem22, form.UnitConversionMenuItem, form.MenuItem27, form.MenuSeparator21, form.MenuItem23 });

			form.MenuItem29 = NewMenuItem("&Operating System", form.OpenOperatingSystemPage);
			form.MenuItem30 = NewMenuItem("&Engine", form.OpenEnginePage);
			form.MenuItem31 = NewMenuItem("Engine &Diagnostics", form.OpenEngineDiagnosticsPage);
			form.MenuItem32 = NewMenuItem("&Transmission", form.OpenTransmissionPage);
			form.MenuItem33 = NewMenuItem("Transmission D&iagnostics", form.OpenTransmissionDiagnosticsPage);
			form.MenuItem34 = NewMenuItem("&Fuel System", form.OpenFuelSystemPage);
			form.MenuItem35 = NewMenuItem("&System", form.OpenSystemPage);
			form.MenuItem36 = NewMenuItem("S&peedometer", form.OpenSpeedometerPage);
			form.MenuSeparator10 = new ToolStripSeparator();
			form.MenuItem37 = NewMenuItem("&Placeholder", form.HandlePlaceholderClick);
			form.MenuItem38 = NewMenuItem("Placeholder &2", form.HandlePlaceholderClickTwo);
			form.MenuItem28 = NewMenuItem("&Categories", null);
			form.MenuItem28.DropDownItems.AddRange(new ToolStripItem[] { form.MenuItem29, form.MenuItem30, form.MenuItem31, form.MenuItem32, form.MenuItem33, form.MenuItem34, form.MenuItem35, form.MenuItem36, form.MenuSeparator10, form.MenuItem37, form.MenuItem38 });

			form.EldevoSuiteInfoMenuItem = NewMenuItem("Suite &info", form.ShowEldevoSuiteInfo);
			form.MenuItem25 = NewMenuItem("Suite &options...", form.ShowSuiteOptions);
			form.MenuItem39 = NewMenuItem("&Vehicle information...", form.ShowVehicleInfo);
			form.MenuItem52 = NewMenuItem("&Controllers...", form.ApplySelectionChanges);
			form.MenuItem53 = NewMenuItem("&Log in...", form.ShowLogin);
			form.MenuSeparator11 = new ToolStripSeparator();
			form.MenuItem54 = NewMenuItem("&Settings...", form.ShowSettings);
			form.MenuItem55 = NewMenuItem("&Empty", form.HandleEmptyClickTwo);
			form.MenuItem24 = NewMenuItem("&Suite", null);
			form.MenuItem24.DropDownItems.AddRange(new ToolStripItem[] { form.EldevoSuiteInfoMenuItem, form.MenuItem25, form.MenuItem39, form.MenuItem52, form.MenuItem53, form.MenuSeparator11, form.MenuItem54, form.MenuItem55 });

			form.MenuItem59 = NewMenuItem("&Cascade", form.CascadeWindows);
			form.MenuItem62 = NewMenuItem("Tile &vertically", form.TileWindowsVertically);
			form.MenuItem63 = NewMenuItem("Tile &horizontally", form.TileWindowsHorizontally);
			form.MenuSeparator22 = new ToolStripSeparator();
			form.MenuItem67 = NewMenuItem("Close &all", form.CloseAllWindows);
			form.MenuSeparator23 = new ToolStripSeparator();
			form.MenuItem41 = NewMenuItem("&Window", null);
			form.MenuItem41.DropDownItems.AddRange(new ToolStripItem[] { form.MenuItem59, form.MenuItem62, form.MenuItem63, form.MenuSeparator22, form.MenuItem67, form.MenuSeparator23 });

			form.MenuItem68 = NewMenuItem("&Help", form.OpenHelp);
			form.MenuItem68.ShortcutKeys = Keys.F1;
			form.MenuSeparator12 = new ToolStripSeparator();
			form.MenuItem56 = NewMenuItem("&About", form.ShowAbout);
			form.MenuSeparator24 = new ToolStripSeparator();
			form.MenuItem42 = NewMenuItem("&Help", null);
			form.MenuItem42.DropDownItems.AddRange(new ToolStripItem[] { form.MenuItem68, form.MenuSeparator12, form.MenuItem56 });

			form.MainMenu = new MenuStrip();
			form.MainMenu.Items.AddRange(new ToolStripItem[] { form.MenuItem0, form.MenuItem7, form.MenuItem14, form.MenuItem21, form.MenuItem28, form.MenuItem24, form.MenuItem41, form.MenuItem42 });
			form.MainMenu.MdiWindowListItem = form.MenuItem41;
			form.MainMenu.MenuActivate += form.UpdateMenuVisibility;

			form.ToolbarButton0 = NewToolButton("Operating System", form.OpenOperatingSystemPage);
			form.ToolbarButton1 = NewToolButton("Engine", form.OpenEnginePage);
			form.ToolbarButton2 = NewToolButton("Engine Diagnostics", form.OpenEngineDiagnosticsPage);
			form.ToolbarButton3 = NewToolButton("Transmission", form.OpenTransmissionPage);
			form.ToolbarButton4 = NewToolButton("Transmission Diagnostics", form.OpenTransmissionDiagnosticsPage);
			form.ToolbarButton5 = NewToolButton("Fuel System", form.OpenFuelSystemPage);
			form.ToolbarButton6 = NewToolButton("System", form.OpenSystemPage);
			form.ToolbarButton7 = NewToolButton("Speedometer", form.OpenSpeedometerPage);
			form.MainToolbar = new ToolStrip();
			form.MainToolbar.Items.AddRange(new ToolStripItem[] { form.ToolbarButton0, form.ToolbarButton1, form.ToolbarButton2, form.ToolbarButton3, form.ToolbarButton4, form.ToolbarButton5, form.ToolbarButton6, form.ToolbarButton7 });
			form.MainToolbar.Visible = false;

			form.ToolbarButton8 = NewToolButton("Open", form.ReloadTune);
			form.ToolbarButton9 = NewToolButton("Save", form.SaveTune);
			form.ToolbarSeparator0 = new ToolStripSeparator();
			form.CalibrationDetailsToolButton = NewToolButton("Details", form.ShowCalibrationDetails);
			form.TuneHistoryToolButton = NewToolButton("History", form.ShowTuneHistory);
			form.ToolbarSeparator1 = new ToolStripSeparator();
			form.ToolbarButton12 = NewToolButton("Compare", form.LoadComparisonFromDialog);
			form.FirstViewToolButton = NewToolButton("Values", form.SelectFirstView);
			form.SecondViewToolButton = NewToolButton("Comparison", form.SelectSecondView);
			form.ThirdViewToolButton = NewToolButton("Difference", form.SelectThirdView);
			form.ToolbarSeparator2 = new ToolStripSeparator();
			form.UnitConversionToolButton = NewToolButton("Units", form.ShowUnitConversion);
			form.ToolbarSeparator3 = new ToolStripSeparator();
			form.ToolbarButton17 = NewToolButton("Navigator", form.ShowNavigator);
			form.ToolbarButton18 = NewToolButton("Favorites", form.ShowFavorites);
			form.ToolbarSeparator4 = new ToolStripSeparator();
			form.EldevoSuiteInfoToolButton = NewToolButton("Suite info", form.ShowEldevoSuiteInfo);
			form.ToolbarButton20 = NewToolButton("Empty", form.HandleEmptyClickFour);
			form.ToolbarButton21 = NewToolButton("Empty 2", form.HandleEmptyClickFive);
			form.ToolbarLabel = new ToolStripLabel();
			form.ToolbarLabel.Alignment = ToolStripItemAlignment.Right;
			form.ToolbarLabel.Click += form.HandleEmptyClickThree;
			form.SecondaryToolbar = new ToolStrip();
			form.SecondaryToolbar.Items.AddRange(new ToolStripItem[] { form.ToolbarButton8, form.ToolbarButton9, form.ToolbarSeparator0, form.CalibrationDetailsToolButton, form.TuneHistoryToolButton, form.ToolbarSeparator1, form.ToolbarButton12, form.FirstViewToolButton, form.SecondViewToolButton, form.ThirdViewToolButton, form.ToolbarSeparator2, form.UnitConversionToolButton, form.ToolbarSeparator3, form.ToolbarButton17, form.ToolbarButton18, form.ToolbarSeparator4, form.EldevoSuiteInfoToolButton, form.ToolbarButton20, form.ToolbarButton21, form.ToolbarLabel });

			// The logo is drawn on the MDI client by PaintMdiClient; the picture box only holds it.
			form.LogoPictureBox = new PictureBox();
			form.LogoPictureBox.Image = new Bitmap(1, 1);
			form.LogoPictureBox.Visible = false;
			form.LogoPictureBox.Click += form.HandleEmptyClickSix;

			SetTuneCommandsEnabled(form, false);
			SetComparisonCommandsEnabled(form, false);

			form.AllowDrop = true;
			form.IsMdiContainer = true;
			form.ClientSize = new Size(1000, 700);
			form.MainMenuStrip = form.MainMenu;
			form.Text = "Editor";
			form.Controls.Add(form.LogoPictureBox);
			form.Controls.Add(form.SecondaryToolbar);
			form.Controls.Add(form.MainToolbar);
			form.Controls.Add(form.MainMenu);
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		/// <summary>
		/// Enables what works on an open tune.
		/// </summary>
		internal static void SetTuneCommandsEnabled(ns0.MainForm form, bool open)
		{
			form.MenuItem2.Enabled = open;
			form.MenuItem3.Enabled = open;
			form.MenuItem4.Enabled = open;
			form.MenuItem48.Enabled = open;
			form.MenuItem7.Enabled = open;
			form.MenuItem14.Enabled = open;
			form.MenuItem21.Enabled = open;
			form.MenuItem28.Enabled = open;
			form.ToolbarButton9.Enabled = open;
			form.CalibrationDetailsToolButton.Enabled = open;
			form.TuneHistoryToolButton.Enabled = open;
			form.ToolbarButton12.Enabled = open;
			form.ToolbarButton17.Enabled = open;
			form.ToolbarButton18.Enabled = open;
		}

		/// <summary>
		/// Enables what works on an open comparison; CloseComparison disables the same items.
		/// </summary>
		internal static void SetComparisonCommandsEnabled(ns0.MainForm form, bool open)
		{
			form.MenuItem16.Enabled = open;
			form.FirstViewMenuItem.Enabled = open;
			form.SecondViewMenuItem.Enabled = open;
			form.ThirdViewMenuItem.Enabled = open;
			form.MenuItem20.Enabled = open;
			form.MenuItem58.Enabled = open;
			form.MenuItem51.Enabled = open;
			form.FirstViewToolButton.Enabled = open;
			form.SecondViewToolButton.Enabled = open;
			form.ThirdViewToolButton.Enabled = open;
		}

		/// <summary>
		/// What the user edits of a tune (its controllers' memory and its settings), to tell whether
		/// it changed since it was opened or saved. The file's history is left out: it is written
		/// encrypted, differently each time.
		/// </summary>
		internal static byte[] GetTuneContentImage(ProjectModel tune)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				using (BinaryWriter writer = new BinaryWriter(stream))
				{
					writer.Write(tune.class3179_0.ilist_0.Count);
					foreach (Device device in tune.class3179_0.ilist_0)
					{
						foreach (ModuleEntry entry in device.ilist_0)
						{
							writer.Write(entry.address);
							writer.Write(entry.data);
						}
					}
					foreach (KeyValuePair<SettingKey, string> setting in tune.class3179_0.settings)
					{
						writer.Write((int)setting.Key);
						writer.Write(setting.Value ?? string.Empty);
					}
				}
				return stream.ToArray();
			}
		}

		/// <summary>
		/// The window's title names the open tune and the comparison.
		/// </summary>
		internal static void UpdateMainWindowTitle(ns0.MainForm form)
		{
			string title = "Editor";
			if (form.currentTunePath != null)
			{
				title = Path.GetFileName(form.currentTunePath) + " - " + title;
			}
			if (form.comparisonTunePath != null)
			{
				title = title + " (compared with " + Path.GetFileName(form.comparisonTunePath) + ")";
			}
			form.Text = title;
		}

		/// <summary>
		/// The view the comparison menu has checked: const_1 values, const_2 the comparison's values,
		/// const_3 the differences; const_0 while no comparison is open.
		/// </summary>
		internal static EditMode GetComparisonMode(ns0.MainForm form)
		{
			if (form.comparisonTune == null)
			{
				return EditMode.const_0;
			}
			if (form.SecondViewMenuItem.Checked)
			{
				return EditMode.const_2;
			}
			if (form.ThirdViewMenuItem.Checked)
			{
				return EditMode.const_3;
			}
			return EditMode.const_1;
		}

		/// <summary>
		/// Hands the checked view to every window that shows the comparison.
		/// </summary>
		internal static void ApplyComparisonMode(ns0.MainForm form)
		{
			EditMode mode = GetComparisonMode(form);
			foreach (Form child in form.MdiChildren)
			{
				App.Validation.IDeviceSession session = child as App.Validation.IDeviceSession;
				if (session != null)
				{
					session.ApplyMode(mode);
				}
			}
		}

		/// <summary>
		/// The startup mode items show the stored mode.
		/// </summary>
		internal static void UpdateStartupModeItems(ns0.MainForm form)
		{
			DisplaySettings.DisplayMode mode = GetDisplayMode(GetDisplaySettings());
			form.StartupModeOneMenuItem.Checked = mode == DisplaySettings.DisplayMode.const_1;
			form.StartupModeTwoMenuItem.Checked = mode == DisplaySettings.DisplayMode.const_2;
		}

		/// <summary>
		/// The category pages window, opened when it isn't, placed where it was last closed.
		/// </summary>
		private static App.Annotations.Form21 OpenPagesWindow(ns0.MainForm form)
		{
			foreach (Form child in form.MdiChildren)
			{
				if (child is App.Annotations.Form21)
				{
					child.Activate();
					return (App.Annotations.Form21)child;
				}
			}
			App.Annotations.Form21 pages = new App.Annotations.Form21(form.currentTune, GetDisplayMode(GetDisplaySettings()), GetComparisonMode(form), form.comparisonTune);
			pages.MdiParent = form;
			DisplaySettings.WindowBounds bounds = GetWindowBounds("parameterGroup", GetDisplaySettings());
			if (!bounds.size.IsEmpty)
			{
				pages.Size = bounds.size;
				pages.StartPosition = FormStartPosition.Manual;
				pages.Location = bounds.location;
			}
			ns0.MainForm.ParameterGroupsClosing closing = new ns0.MainForm.ParameterGroupsClosing();
			closing.parameterGroupsForm = pages;
			closing.mainForm = form;
			pages.FormClosing += closing.OnParameterGroupsClosing;
			pages.Show();
			return pages;
		}

		/// <summary>
		/// Shows a category page in the pages window; the page's toolbar button is the one checked.
		/// </summary>
		internal static void ShowCategoryPage(App.Contracts.HoldingDetail page, ns0.MainForm form)
		{
			if (form.currentTune == null)
			{
				return;
			}
			ShowPage(page, OpenPagesWindow(form).itemBrowser, null);
			foreach (ToolStripItem item in form.MainToolbar.Items)
			{
				ToolStripButton button = item as ToolStripButton;
				if (button != null)
				{
					button.Checked = button.Text == page.Name;
				}
			}
		}

		/// <summary>
		/// Shows an item that is no table: its category page, scrolled to the item's section.
		/// </summary>
		internal static void ShowItemOnCategoryPage(ns0.MainForm form, App.Contracts.HoldingDetail page, App.Contracts.HoldingDetail detail)
		{
			ShowCategoryPage(page, form);
			foreach (Form child in form.MdiChildren)
			{
				if (child is App.Annotations.Form21)
				{
					ShowPage(page, ((App.Annotations.Form21)child).itemBrowser, detail);
				}
			}
		}

		/// <summary>
		/// The display mode the closing pages window was in.
		/// </summary>
		internal static DisplaySettings.DisplayMode GetPagesDisplayMode(App.Annotations.Form21 pages)
		{
			return pages.itemBrowser.GetViewMode();
		}

		/// <summary>
		/// Keeps the display mode the pages window was left in as the startup mode.
		/// </summary>
		internal static void SaveStartupMode(ns0.MainForm form, DisplaySettings.DisplayMode mode)
		{
			if (mode != DisplaySettings.DisplayMode.const_0)
			{
				GetDisplaySettings().SetDisplayMode(mode);
			}
			UpdateStartupModeItems(form);
		}

		/// <summary>
		/// Whether the tools menu shows the virtual VE calculator: the tune has its model.
		/// </summary>
		internal static bool CanShowVirtualVe(ProjectModel tune)
		{
			return tune != null && GetVirtualVeModel(tune) != null;
		}

		/// <summary>
		/// Whether the tools menu shows the virtual torque calculator.
		/// </summary>
		internal static bool CanShowVirtualTorque(ProjectModel tune)
		{
			return tune != null && GetVirtualTorqueModel(tune) != null;
		}

		/// <summary>
		/// Whether the tools menu shows speed density.
		/// </summary>
		internal static bool CanShowSpeedDensity(ProjectModel tune)
		{
			return tune != null && GetEngineModel(tune) != null;
		}

		/// <summary>
		/// Whether the tools menu shows torque inverse.
		/// </summary>
		internal static bool CanShowTorqueInverse(ProjectModel tune)
		{
			return tune != null && GetEngineModel(tune) != null;
		}

		/// <summary>
		/// Whether the tools menu shows effective area.
		/// </summary>
		internal static bool CanShowEffectiveArea(ProjectModel tune)
		{
			return tune != null && GetEngineModel(tune) != null;
		}

		/// <summary>
		/// Whether the tools menu shows the scale parameters: any open tune has them.
		/// </summary>
		internal static bool CanShowScaleParameters(ProjectModel tune)
		{
			return tune != null;
		}

		/// <summary>
		/// Whether the tools menu offers to add slave data: a controller of the tune has none yet.
		/// </summary>
		internal static bool CanAddSlaveData(ProjectModel tune)
		{
			return tune != null && tune.ilist_0.Any(pair => pair.slave == null);
		}

		/// <summary>
		/// The model of the tune's engine controller (its master), which the engine calculators
		/// work on; null when the tune has none.
		/// </summary>
		internal static DataModel GetEngineModel(ProjectModel tune)
		{
			foreach (ns7.ItemPair pair in tune.ilist_0)
			{
				if (pair.master != null && pair.master.device.GetModuleKind() == ModuleKind.const_4)
				{
					return pair.master;
				}
			}
			return null;
		}

		/// <summary>
		/// The model the virtual VE calculator works on: the engine controller's.
		/// </summary>
		internal static DataModel GetVirtualVeModel(ProjectModel tune)
		{
			return GetEngineModel(tune);
		}

		/// <summary>
		/// The model the virtual torque calculator works on: the engine controller's.
		/// </summary>
		internal static DataModel GetVirtualTorqueModel(ProjectModel tune)
		{
			return GetEngineModel(tune);
		}
	}
}
