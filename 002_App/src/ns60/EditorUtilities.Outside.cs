using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ns27;
using ns29;
using ns15;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds those of the screens that reach outside the
	/// program: export, reading a vehicle, the interface device, licences and sign-in.
	/// </summary>
	internal static partial class EditorUtilities
	{
		/// <summary>
		/// The arrays one after another in one array.
		/// </summary>
		internal static byte[] ConcatBytes(byte[][] parts)
		{
			int length = 0;
			foreach (byte[] part in parts)
			{
				length += part.Length;
			}
			byte[] result = new byte[length];
			int offset = 0;
			foreach (byte[] part in parts)
			{
				Buffer.BlockCopy(part, 0, result, offset, part.Length);
				offset += part.Length;
			}
			return result;
		}

		internal static void InitializeTranslationForm(ns11.Form4 form)
		{
			form.StatusLabel = NewLabel(12, 12, 336, 20);
			form.ErrorLabel = NewLabel(12, 62, 336, 20);
			form.TranslationProgress = new ProgressBar();
			form.RunButton = NewButton("Retry", 182, 92, DialogResult.None);
			form.ActionButton = NewButton("Close", 268, 92, DialogResult.None);
			form.SuspendLayout();
			form.ErrorLabel.ForeColor = Color.Red;
			form.TranslationProgress.Location = new Point(12, 36);
			form.TranslationProgress.Size = new Size(336, 20);
			form.RunButton.Click += form.StartTranslation;
			form.ActionButton.Click += form.HandleActionClick;
			form.Controls.AddRange(new Control[] { form.StatusLabel, form.TranslationProgress, form.ErrorLabel, form.RunButton, form.ActionButton });
			SetDialogFrame(form, "Translate", 360, 130);
			form.ControlBox = false;
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		private static VehicleSettings vehicleSettings;

		/// <summary>
		/// The vehicle settings store, read on first use.
		/// </summary>
		internal static VehicleSettings GetVehicleSettings()
		{
			return vehicleSettings ?? (vehicleSettings = VehicleSettings.Load(VehicleSettings.filePath));
		}

		/// <summary>
		/// The registered controllers.
		/// </summary>
		internal static IList<ControllerEntry> smethod_1676(VehicleSettings settings)
		{
			return settings.list_0;
		}

		/// <summary>
		/// True when every controller of the tune is registered (same hardware kind and serial).
		/// </summary>
		internal static bool smethod_847(DeviceList tune, IList<ControllerEntry> registered, string dataFolder)
		{
			foreach (Device device in tune.ilist_0)
			{
				if (!registered.Contains(new ControllerEntry(device.GetItemKind(), device.GetSerial())))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Takes the edited controller list into the store and saves it.
		/// </summary>
		internal static void smethod_3059(IEnumerable<ControllerEntry> edited, VehicleSettings settings)
		{
			settings.list_0.Clear();
			settings.list_0.AddRange(edited);
			settings.Save();
		}

		/// <summary>
		/// The controller's key in the archive: hardware kind and serial.
		/// </summary>
		internal static string smethod_1080(ControllerEntry entry)
		{
			return ((int)entry.enum23_0).ToString(System.Globalization.CultureInfo.InvariantCulture) + ":" + entry.string_0;
		}

		/// <summary>
		/// Writes the archive back to its file.
		/// </summary>
		internal static void SaveArchive(ns50.ArchiveWriter archive)
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, DateTime> entry in archive.dictionary_0)
			{
				lines.Add(entry.Key + "\t" + entry.Value.Ticks.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
			System.IO.Directory.CreateDirectory(archive.dataFolder);
			System.IO.File.WriteAllLines(archive.GetFilePath(), lines);
		}

		/// <summary>
		/// For each registered controller the archive knows, when the program first met it.
		/// </summary>
		internal static IDictionary<ControllerEntry, DateTime> GetFirstSeenTimes(IList<ControllerEntry> registered, string dataFolder)
		{
			ns50.ArchiveWriter archive = new ns50.ArchiveWriter(dataFolder);
			Dictionary<ControllerEntry, DateTime> result = new Dictionary<ControllerEntry, DateTime>();
			foreach (ControllerEntry entry in registered)
			{
				DateTime time;
				if (archive.dictionary_0.TryGetValue(smethod_1080(entry), out time))
				{
					result[entry] = time;
				}
			}
			return result;
		}

		internal static string GetReadFolder(VehicleSettings settings)
		{
			return settings.readFolder;
		}

		/// <summary>
		/// Remembers the folder the last read tune went to, for the next one.
		/// </summary>
		internal static void SetReadFolder(VehicleSettings settings, string folder)
		{
			settings.readFolder = folder;
			settings.Save();
		}

		internal static IList<ModelOption> GetReadVehicles(VehicleSettings settings)
		{
			return settings.vehicles;
		}

		/// <summary>
		/// Records an interface's hardware revision under its serial.
		/// </summary>
		internal static void SaveInterfaceRevision(ushort revision, uint serial)
		{
			GetVehicleSettings().interfaceRevisions[serial] = revision;
			GetVehicleSettings().Save();
		}

		internal static string GetApplicationName()
		{
			return "Editor";
		}

		internal static string GetVersion()
		{
			return typeof(EditorUtilities).Assembly.GetName().Version.ToString();
		}

		internal static void ClearStatus(ns47.Control20 display)
		{
			display.MessageLabel.Text = null;
			display.ProgressBar.Value = 0;
		}

		internal static bool NeedsFirmwareUpdate(CanProtocolInterface connection)
		{
			return connection.method_16();
		}

		internal static bool IsFirmwareOutdated(EcuConnection connection)
		{
			return connection.method_18();
		}

		internal static void UpdateFirmware(IProgress<Tuple<int, string>> form, CanProtocolInterface connection)
		{
			connection.method_17(form);
		}

		internal static void UpdateFirmware(IProgress<Tuple<int, string>> form, EcuConnection connection)
		{
			connection.method_17(form);
		}

		internal static void smethod_947(EcuConnection connection, string key)
		{
			connection.method_16(key);
		}

		/// <summary>
		/// The interface's hardware revision, when it tells one.
		/// </summary>
		internal static bool TryGetInterfaceRevision(out uint revision, CanProtocolInterface connection)
		{
			revision = connection.ushort_0;
			return revision != 0;
		}

		/// <summary>
		/// Keeps the link open after the interface's records were read.
		/// </summary>
		internal static void KeepInterfaceOpen(CanProtocolInterface connection)
		{
			connection.imethod_6();
		}

		/// <summary>
		/// A progress dialog in front of interface work: while the work runs it can't be closed;
		/// when the work is done it closes.
		/// </summary>
		internal static void SetProgressDone(ns29.ProgressForm form, bool done)
		{
			form.CloseButton.Enabled = done;
			if (done)
			{
				form.Close();
			}
		}

		internal static void SetProgressDone(bool done, ns29.ProgressForm form)
		{
			SetProgressDone(form, done);
		}

		/// <summary>
		/// The folder the records of the interfaces met are kept in.
		/// </summary>
		internal static string InterfaceRecordsFolder(string dataFolder)
		{
			return System.IO.Path.Combine(dataFolder, "Interfaces");
		}

		/// <summary>
		/// Notes an interface in the archive (when first met) and writes its records and counters
		/// to its file in the record's folder.
		/// </summary>
		internal static void smethod_2155(ns50.ArchiveWriter archive, ArchiveInfo info)
		{
			if (!archive.dictionary_0.ContainsKey(info.string_0))
			{
				archive.dictionary_0[info.string_0] = DateTime.Now;
			}
			List<string> lines = new List<string>
			{
				"serial\t" + info.string_0,
				"counters\t" + info.uint_0 + "\t" + info.uint_1 + "\t" + info.uint_2
			};
			foreach (IAttachment attachment in info.class_0 ?? new IAttachment[0])
			{
				StringBuilder line = new StringBuilder("record\t" + attachment.imethod_0());
				foreach (KeyValuePair<string, string> field in attachment.imethod_1())
				{
					line.Append("\t" + field.Key + "=" + field.Value);
				}
				lines.Add(line.ToString());
			}
			System.IO.Directory.CreateDirectory(info.folder);
			System.IO.File.WriteAllLines(System.IO.Path.Combine(info.folder, info.string_0 + ".txt"), lines);
		}

		internal static string smethod_2223(ns45.Form39.ExecutionResult result, ns45.Form40 form)
		{
			return ExecutionText(result);
		}

		private static string ExecutionText(ns45.Form39.ExecutionResult result)
		{
			switch (result)
			{
			case ns45.Form39.ExecutionResult.const_0:
				return "No interface connected.";
			case ns45.Form39.ExecutionResult.const_1:
				return "Interface updated. Please try again.";
			case ns45.Form39.ExecutionResult.const_2:
				return "Unsupported interface.";
			case ns45.Form39.ExecutionResult.const_3:
				return "The interface's licenses need a resync (Suite Options).";
			case ns45.Form39.ExecutionResult.const_4:
				return "Interface not registered.";
			case ns45.Form39.ExecutionResult.const_5:
				return "Unable to read the interface's licenses.";
			case ns45.Form39.ExecutionResult.const_6:
				return "License expired.";
			case ns45.Form39.ExecutionResult.UpdateFailed:
				return "Interface update failed.";
			default:
				return null;
			}
		}

		internal static string DescribeTargetCheck(ns45.Form40 form, ns45.Form39.TargetCheck check)
		{
			return check == ns45.Form39.TargetCheck.const_2 ? "No controllers found. Check the ignition is on." : "Unable to communicate with the vehicle.";
		}

		/// <summary>
		/// Moves the focus to the read button, the next step.
		/// </summary>
		internal static void FocusReadButton(ns45.Form40 form)
		{
			form.readButton.Focus();
		}

		/// <summary>
		/// The vehicle's VIN as its controllers report it: the first complete one, else the first
		/// given, else empty.
		/// </summary>
		internal static string GetVehicleVin(ModuleSet controllers)
		{
			foreach (ModuleDescriptor controller in controllers)
			{
				if (!new SoftwareVersion(controller.string_0).IsMalformed())
				{
					return controller.string_0;
				}
			}
			foreach (ModuleDescriptor controller in controllers)
			{
				if (!string.IsNullOrEmpty(controller.string_0))
				{
					return controller.string_0;
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Puts the engine controller first; the others keep their order.
		/// </summary>
		internal static void MoveEngineControllerFirst(ModuleSet controllers)
		{
			ModuleDescriptor primary = controllers.FindByRole(ns15.ModuleKind.const_4);
			if (primary != null && controllers.IndexOf(primary) > 0)
			{
				controllers.Remove(primary);
				controllers.Insert(0, primary);
			}
		}

		/// <summary>
		/// The known controller kind the found controller is, or null.
		/// </summary>
		internal static ns15.EcuProtocol FindKnownController(ModuleDescriptor controller)
		{
			foreach (ns15.EcuProtocol protocol in Class1454.GetKnownControllers())
			{
				if (protocol.GetKind() == controller.GetKind())
				{
					return protocol;
				}
			}
			return null;
		}

		internal static ushort ParseOsNumber(ModuleDescriptor controller)
		{
			ushort number;
			return ushort.TryParse(controller.string_2, out number) ? number : (ushort)0;
		}

		/// <summary>
		/// The engine family of the VIN; the program's data names none, so it is empty.
		/// </summary>
		internal static VehicleFamily GetVehicleFamily(SoftwareVersion version)
		{
			return new VehicleFamily(string.Empty);
		}

		internal static string GetControllerSerial(ControllerEntry entry)
		{
			return entry.string_0;
		}

		internal static int GetControllerKindCode(ControllerEntry entry)
		{
			return (int)entry.enum23_0;
		}

		internal static ushort ToUInt16(int value)
		{
			return (ushort)value;
		}

		internal static string GetEnteredVin(ns15.VinLicenseForm form)
		{
			string text = form.LicenseCombo.Text.Trim();
			int separator = text.IndexOf(" - ", StringComparison.Ordinal);
			return separator < 0 ? text : text.Substring(0, separator);
		}

		internal static void AddVinChoices(ns15.VinLicenseForm form, IList<string> names)
		{
			foreach (string name in names)
			{
				form.LicenseCombo.Items.Add(name);
			}
		}

		internal static void SetRowStatus(ns47.Control21 row, ns47.Control21.ItemStatus status)
		{
			row.StatusLabel.Text = status == ns47.Control21.ItemStatus.None ? string.Empty : status.ToString();
		}

		internal static void SetRowController(ns47.Control21 row, ns15.EcuProtocol controller)
		{
			row.Controller = controller;
			row.ControllerLabel.Text = controller == null ? "Unknown controller" : controller.GetName();
		}

		/// <summary>
		/// Fills a row with the controller found and the kind it is taken for.
		/// </summary>
		internal static void BindFoundControllerRow(ModuleDescriptor found, ns15.EcuProtocol controller, ns47.Control21 row)
		{
			row.TitleLabel.Text = found.GetKind() + " (" + found.protocol.GetKind() + ")";
			row.NameTextBox.Text = found.string_1;
			if (controller != null)
			{
				row.ControllerComboBox.Items.Add(controller);
				row.ControllerComboBox.SelectedItem = controller;
			}
			SetRowController(row, controller);
		}

		internal static void InitializeControllerRow(ns47.Control21 row)
		{
			row.TitleLabel = NewLabel(8, 6, 200, 18);
			row.ControllerLabel = NewLabel(8, 28, 200, 18);
			row.NameTextBox = new TextBox();
			row.BrickableCheckBox = new CheckBox();
			row.StatusLabel = NewLabel(300, 6, 120, 18);
			row.ActionComboBox = new ComboBox();
			row.ShowAdvancedCheckBox = new CheckBox();
			row.LogoPictureBox = new PictureBox();
			row.ControllerComboBox = new ComboBox();
			row.BrickableWarningLabel = NewLabel(8, 50, 200, 18);
			row.InternetWarningLabel = NewLabel(210, 50, 200, 18);
			row.SuspendLayout();
			row.NameTextBox.Location = new Point(210, 4);
			row.NameTextBox.Size = new Size(84, 20);
			row.NameTextBox.ReadOnly = true;
			row.ControllerComboBox.Location = new Point(210, 26);
			row.ControllerComboBox.Size = new Size(210, 21);
			row.ControllerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			row.ControllerComboBox.SelectedIndexChanged += row.OnControllerSelectionChanged;
			row.ActionComboBox.Visible = false;
			row.ActionComboBox.SelectedIndexChanged += row.OnActionSelectionChanged;
			row.BrickableCheckBox.Visible = false;
			row.ShowAdvancedCheckBox.Visible = false;
			row.LogoPictureBox.Visible = false;
			row.BrickableWarningLabel.Visible = false;
			row.BrickableWarningLabel.Click += row.OnBrickableActionClick;
			row.InternetWarningLabel.Visible = false;
			row.InternetWarningLabel.Click += row.OnInternetActionClick;
			row.Controls.AddRange(new Control[] { row.TitleLabel, row.ControllerLabel, row.NameTextBox, row.StatusLabel, row.ControllerComboBox, row.ActionComboBox, row.BrickableCheckBox, row.ShowAdvancedCheckBox, row.LogoPictureBox, row.BrickableWarningLabel, row.InternetWarningLabel });
			row.BorderStyle = BorderStyle.FixedSingle;
			row.Size = new Size(430, 52);
			row.ResumeLayout(false);
		}

		internal static void InitializeControllerReader(ns45.Form40 form)
		{
			form.controllerPanel = new Panel();
			form.CaptionLabel = NewLabel(8, 8, 300, 18);
			form.VinLabel = NewLabel(8, 30, 300, 18);
			form.buttonPanel = new Panel();
			form.gatherButton = NewButton("Gather Info", 8, 8, DialogResult.None);
			form.readButton = NewButton("Read", 94, 8, DialogResult.None);
			form.actionButton = NewButton("Close", 342, 8, DialogResult.None);
			form.statusDisplay = new ns47.Control20();
			form.SuspendLayout();
			form.CaptionLabel.Text = "Read the tune from the vehicle's controllers.";
			form.VinLabel.Text = "VIN: ";
			form.controllerPanel.Controls.AddRange(new Control[] { form.CaptionLabel, form.VinLabel });
			form.controllerPanel.Dock = DockStyle.Top;
			form.controllerPanel.Height = 54;
			form.gatherButton.Click += form.OnGatherInfoClick;
			form.readButton.Click += form.OnReadClick;
			form.actionButton.Click += form.OnAbortClick;
			form.actionButton.Click += delegate
			{
				if (form.actionButton.Text == "Close")
				{
					form.Close();
				}
			};
			form.buttonPanel.Controls.AddRange(new Control[] { form.gatherButton, form.readButton, form.actionButton });
			form.buttonPanel.Dock = DockStyle.Bottom;
			form.buttonPanel.Height = 42;
			form.statusDisplay.Dock = DockStyle.Bottom;
			form.Controls.AddRange(new Control[] { form.controllerPanel, form.statusDisplay, form.buttonPanel });
			SetDialogFrame(form, "Read Vehicle", 440, 130);
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		internal static void AddReaderStatusLabel(ns52.Form41 form)
		{
			form.statusLabel = NewLabel(8, 30, 420, 18);
			form.statusLabel.TextAlign = ContentAlignment.MiddleRight;
			form.controllerPanel.Controls.Add(form.statusLabel);
		}

		internal static void InitializeVinDialog(ns15.VinLicenseForm form)
		{
			form.HintLabel = NewLabel(12, 12, 336, 20);
			form.LicenseCombo = new ComboBox();
			form.OkButton = NewButton("OK", 182, 70, DialogResult.OK);
			form.CancelButton = NewButton("Cancel", 268, 70, DialogResult.Cancel);
			form.SuspendLayout();
			form.HintLabel.Text = "Enter the vehicle's VIN:";
			form.LicenseCombo.Location = new Point(12, 38);
			form.LicenseCombo.Size = new Size(336, 21);
			form.LicenseCombo.KeyPress += form.OnKeyPressed;
			form.LicenseCombo.KeyDown += form.OnKeyDownEvent;
			form.LicenseCombo.TextUpdate += form.OnEnterPressed;
			form.Controls.AddRange(new Control[] { form.HintLabel, form.LicenseCombo, form.OkButton, form.CancelButton });
			SetDialogFrame(form, "Vehicle", 360, 106);
			form.AcceptButton = form.OkButton;
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		/// <summary>
		/// The records the connected interface holds; false when there is no interface or it
		/// can't tell.
		/// </summary>
		internal static bool TryGetInterfaceRecords(IDeviceContext context, out IAttachment[] attachments)
		{
			attachments = null;
			ConnectionWrapper wrapper = context as ConnectionWrapper;
			object connection = wrapper != null ? wrapper.connection : context;
			CanProtocolInterface current = connection as CanProtocolInterface;
			if (current != null)
			{
				return current.method_15(out attachments);
			}
			EcuConnection earlier = connection as EcuConnection;
			return earlier != null && earlier.method_14(out attachments);
		}

		internal static ReportItem CreateReportItem(IAttachment attachment)
		{
			switch (attachment.imethod_0())
			{
			case 1:
				return new SummaryItem(attachment);
			case 2:
				return new DetailItem(attachment);
			default:
				return new ReportItem(attachment);
			}
		}

		/// <summary>
		/// The record's text field under the letter, or empty.
		/// </summary>
		internal static string GetRecordField(ReportItem item, string letter)
		{
			string value;
			return item.dictionary_0.TryGetValue(letter, out value) ? value : string.Empty;
		}

		/// <summary>
		/// The name of an amount's kind.
		/// </summary>
		internal static string GetAmountKindName(int kind)
		{
			switch (kind)
			{
			case 1:
				return "Credits";
			case 2:
				return "Expires";
			default:
				return kind.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
		}

		internal static void InitializeSuiteInfoForm(ns58.Form51 form)
		{
			form.mainToolStrip = new ToolStrip();
			form.saveButton = new ToolStripButton("Save");
			form.separator = new ToolStripSeparator();
			form.copyButton = new ToolStripButton("Copy");
			form.statusBar = new StatusStrip();
			form.statusLabel = new ToolStripStatusLabel("Status: ");
			form.progressBar = new ToolStripProgressBar();
			form.reportTextBox = new RichTextBox();
			form.SuspendLayout();
			form.saveButton.Click += form.OnSaveClick;
			form.copyButton.Click += delegate
			{
				if (!string.IsNullOrEmpty(form.reportTextBox.Text))
				{
					Clipboard.SetText(form.reportTextBox.Text.Replace("\n", "\r\n"));
				}
			};
			form.mainToolStrip.Items.AddRange(new ToolStripItem[] { form.saveButton, form.separator, form.copyButton });
			form.statusBar.Items.AddRange(new ToolStripItem[] { form.statusLabel, form.progressBar });
			form.reportTextBox.Dock = DockStyle.Fill;
			form.reportTextBox.ReadOnly = true;
			form.reportTextBox.MouseUp += form.ShowContextMenu;
			form.Controls.AddRange(new Control[] { form.reportTextBox, form.mainToolStrip, form.statusBar });
			form.Text = "Suite Info";
			form.ClientSize = new Size(480, 400);
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		/// <summary>
		/// Cancel: stops a running resync; when none runs, closes the dialog.
		/// </summary>
		internal static void CancelLicenseResync(ns55.LicenseResyncForm form)
		{
			form.CancelSource.Cancel();
			if (form.CancelButton.Enabled)
			{
				form.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// The number of licence records an earlier interface holds, for the backup.
		/// </summary>
		internal static void smethod_914(ns55.LicenseResyncForm form, IAttachment[] records, ref byte count)
		{
			count = (byte)records.Length;
		}

		internal static bool smethod_1094(out Enum61 mode, CanProtocolInterface connection)
		{
			mode = connection.class1215_0.enum61_0;
			return true;
		}

		/// <summary>
		/// Shows the interface's credits and licence count before the resync.
		/// </summary>
		internal static void smethod_1342(ns55.LicenseResyncForm form, MemoryLayout before, IAttachment[] records)
		{
			form.StatusLabel.Text = "Credits: " + before.method_2() + "    Licenses: " + records.Length;
		}

		/// <summary>
		/// The resync request: the interface's licence area as it stands.
		/// </summary>
		internal static bool smethod_1093(ns46.IConverterHost host, MemoryArea area, ref byte[] request)
		{
			request = (byte[])area.byte_0.Clone();
			return true;
		}

		/// <summary>
		/// The interface's licence block, sent along in credit mode.
		/// </summary>
		internal static bool smethod_623(ns46.IConverterHost host, ref byte[] license, MemoryArea area)
		{
			license = (byte[])area.byte_1.Clone();
			return true;
		}

		/// <summary>
		/// Writes the licence area the service sent into the interface.
		/// </summary>
		internal static bool smethod_2879(byte[] data, ns46.IConverterHost host, MemoryArea area)
		{
			area.byte_0 = data;
			area.enum55_0 = Enum55.const_1;
			return true;
		}

		/// <summary>
		/// Writes the licence block the service sent into the interface.
		/// </summary>
		internal static bool smethod_781(byte[] block, MemoryArea area, ns46.IConverterHost host)
		{
			area.byte_1 = block;
			return true;
		}

		internal static void smethod_2580(MemoryArea area, Enum55 state)
		{
			area.enum55_0 = state;
		}

		internal static void InitializeLicenseResyncForm(ns55.LicenseResyncForm form)
		{
			form.HeaderPanel = new Panel();
			form.TitleLabel = NewLabel(12, 10, 396, 22);
			form.Step1Label = NewLabel(24, 48, 384, 18);
			form.Step2Label = NewLabel(24, 68, 384, 18);
			form.Step3Label = NewLabel(24, 88, 384, 18);
			form.Step4Label = NewLabel(24, 108, 384, 18);
			form.StatusLabel = NewLabel(12, 136, 396, 36);
			form.ProgressBarControl = new ProgressBar();
			form.FooterPanel = new Panel();
			form.ActionButton = NewButton("Start", 242, 8, DialogResult.None);
			form.CancelButton = NewButton("Cancel", 328, 8, DialogResult.None);
			form.SuspendLayout();
			form.TitleLabel.Text = "License Backup and Credit Resync";
			form.TitleLabel.Font = new Font(form.Font, FontStyle.Bold);
			form.HeaderPanel.Controls.Add(form.TitleLabel);
			form.HeaderPanel.Dock = DockStyle.Top;
			form.HeaderPanel.Height = 40;
			form.Step1Label.Text = "1. Connect the interface.";
			form.Step2Label.Text = "2. The licenses on the interface are read.";
			form.Step3Label.Text = "3. They are synchronised with the license server.";
			form.Step4Label.Text = "4. The result is written back to the interface.";
			form.ProgressBarControl.Location = new Point(12, 176);
			form.ProgressBarControl.Size = new Size(396, 18);
			form.ActionButton.Click += form.OnActionClicked;
			form.CancelButton.Click += form.OnCancelClicked;
			form.FooterPanel.Controls.AddRange(new Control[] { form.ActionButton, form.CancelButton });
			form.FooterPanel.Dock = DockStyle.Bottom;
			form.FooterPanel.Height = 42;
			form.Controls.AddRange(new Control[] { form.HeaderPanel, form.Step1Label, form.Step2Label, form.Step3Label, form.Step4Label, form.StatusLabel, form.ProgressBarControl, form.FooterPanel });
			SetDialogFrame(form, "Suite Options", 420, 244);
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		/// <summary>
		/// How validating a tune's checksums ended: const_0 all segments sum to zero, const_1 some
		/// don't, const_2 the tune may not be checksummed.
		/// </summary>
		internal enum ChecksumResult : byte
		{
			const_0,
			const_1,
			const_2
		}

		/// <summary>
		/// Checksums the tune before an export: in every segment of every controller, the first
		/// 16-bit word (big-endian) is set so that the segment's words add up to zero. False when
		/// the tune may not be checksummed (as recorded when it was read) or a segment is too short.
		/// </summary>
		internal static bool ApplyChecksums(ProjectModel tune)
		{
			string allowed;
			if (!tune.class3179_0.settings.TryGetValue(SettingKey.Checksum, out allowed) || allowed != "1")
			{
				return false;
			}
			foreach (Device device in tune.class3179_0.ilist_0)
			{
				foreach (ModuleEntry segment in device.ilist_0)
				{
					if (segment.data.Length < 2)
					{
						return false;
					}
					segment.data[0] = 0;
					segment.data[1] = 0;
					ushort sum = (ushort)(0x10000 - SegmentSum(segment.data));
					segment.data[0] = (byte)(sum >> 8);
					segment.data[1] = (byte)sum;
				}
			}
			return true;
		}

		/// <summary>
		/// Validates the tune's checksums as ApplyChecksums writes them.
		/// </summary>
		internal static ChecksumResult ValidateChecksums(ProjectModel tune)
		{
			string allowed;
			if (!tune.class3179_0.settings.TryGetValue(SettingKey.Checksum, out allowed) || allowed != "1")
			{
				return ChecksumResult.const_2;
			}
			foreach (Device device in tune.class3179_0.ilist_0)
			{
				foreach (ModuleEntry segment in device.ilist_0)
				{
					if (SegmentSum(segment.data) != 0)
					{
						return ChecksumResult.const_1;
					}
				}
			}
			return ChecksumResult.const_0;
		}

		private static ushort SegmentSum(byte[] data)
		{
			int sum = 0;
			for (int i = 0; i < data.Length; i += 2)
			{
				sum += data[i] << 8 | (i + 1 < data.Length ? data[i + 1] : 0);
			}
			return (ushort)sum;
		}

		/// <summary>
		/// True when the text is no VIN at all (not 17 letters and digits without I, O and Q).
		/// </summary>
		internal static bool IsMalformedVin(SoftwareVersion version)
		{
			return version.IsMalformed();
		}

		internal static bool HasValidCheckDigit(SoftwareVersion version)
		{
			return version.HasValidCheckDigit();
		}

		internal static void InitializeChangeVinForm(App.Markers.Form12 form)
		{
			form.VinLabel = NewLabel(12, 14, 90, 18);
			form.CurrentVinBox = new TextBox();
			form.OsLabel = NewLabel(12, 40, 90, 18);
			form.ProfileLabel = NewLabel(108, 40, 240, 18);
			form.NewVinCaption = NewLabel(12, 70, 90, 18);
			form.NewVinBox = new TextBox();
			form.SerialCaption = NewLabel(12, 96, 90, 18);
			form.CurrentOsLabel = NewLabel(108, 96, 240, 18);
			form.ProblemLabel = NewLabel(12, 120, 336, 18);
			form.ButtonsPanel = new Panel();
			form.SubmitButton = NewButton("Change", 268, 8, DialogResult.None);
			form.SuspendLayout();
			form.VinLabel.Text = "Current VIN:";
			form.CurrentVinBox.Location = new Point(108, 12);
			form.CurrentVinBox.Size = new Size(240, 20);
			form.CurrentVinBox.ReadOnly = true;
			form.OsLabel.Text = "Vehicle:";
			form.NewVinCaption.Text = "New VIN:";
			form.NewVinBox.Location = new Point(108, 68);
			form.NewVinBox.Size = new Size(240, 20);
			form.NewVinBox.MaxLength = 17;
			form.NewVinBox.CharacterCasing = CharacterCasing.Upper;
			form.NewVinBox.TextChanged += form.ValidateInput;
			form.SerialCaption.Text = "New vehicle:";
			form.ProblemLabel.ForeColor = Color.Red;
			form.SubmitButton.Enabled = false;
			form.SubmitButton.Click += form.SubmitVin;
			form.ButtonsPanel.Controls.Add(form.SubmitButton);
			form.ButtonsPanel.Dock = DockStyle.Bottom;
			form.ButtonsPanel.Height = 42;
			form.Controls.AddRange(new Control[] { form.VinLabel, form.CurrentVinBox, form.OsLabel, form.ProfileLabel, form.NewVinCaption, form.NewVinBox, form.SerialCaption, form.CurrentOsLabel, form.ProblemLabel, form.ButtonsPanel });
			SetDialogFrame(form, "Change VIN", 360, 186);
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		/// <summary>
		/// The folder the calibrations fetched from the licence service are kept in.
		/// </summary>
		internal static string CalibrationFolder()
		{
			return System.IO.Path.Combine(ns6.AppSession.DataFolder, "Calibrations");
		}

		/// <summary>
		/// The calibration of the catalogue entry when it was fetched: the controller kind it is
		/// for, and its file name; null when it isn't there.
		/// </summary>
		internal static ns15.EcuProtocol FindCalibration(ModuleDescriptor module, out string fileName)
		{
			fileName = module.GetFileName();
			if (string.IsNullOrEmpty(fileName) || !System.IO.File.Exists(System.IO.Path.Combine(CalibrationFolder(), fileName)))
			{
				return null;
			}
			return ns15.EcuProtocolFactory.Create(module.GetKind());
		}

		/// <summary>
		/// Repaints the rows with their current status.
		/// </summary>
		internal static void RefreshRows(Form form)
		{
			foreach (Control control in form.Controls)
			{
				if (control is ns47.Control21)
				{
					control.Refresh();
				}
			}
		}

		internal static string DescribeExecutionResult(ns45.Form39.ExecutionResult result, ns35.ControllerWriterForm form)
		{
			return ExecutionText(result);
		}

		internal static string DescribeLicenseResult(ns35.ControllerWriterForm form, ns45.Form39.LicenseResult result)
		{
			return result == ns45.Form39.LicenseResult.Error ? "License not found. No license or credit for this vehicle." : null;
		}

		/// <summary>
		/// Fills a write row with the tune's controller: the kind the program takes it for, its
		/// serial, and the actions (write, or leave it).
		/// </summary>
		internal static void BindControllerRow(ns47.Control21 row, Device device)
		{
			row.ModuleInfo = device;
			row.TitleLabel.Text = device.GetItemKind() + " (" + device.GetModuleKind() + ")";
			row.NameTextBox.Text = device.GetSerial();
			ns15.EcuProtocol controller = ns15.EcuProtocolFactory.Create(device.GetItemKind());
			row.ControllerComboBox.Items.Add(controller);
			row.ControllerComboBox.SelectedItem = controller;
			SetRowController(row, controller);
			row.ActionComboBox.Items.Add(new ns47.Control21.LabeledValue<Enum80>(Enum80.Write, "Write"));
			row.ActionComboBox.Items.Add(new ns47.Control21.LabeledValue<Enum80>(default(Enum80), "Skip"));
			row.ActionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			row.ActionComboBox.Location = new Point(300, 26);
			row.ActionComboBox.Size = new Size(120, 21);
			row.ActionComboBox.Visible = true;
			row.ActionComboBox.SelectedIndex = 0;
			row.ControllerComboBox.Size = new Size(84, 21);
		}

		internal static void InitializeWriterForm(ns35.ControllerWriterForm form)
		{
			form.headerPanel = new Panel();
			form.titleLabel = NewLabel(8, 8, 420, 18);
			form.nameLabel = NewLabel(8, 28, 420, 18);
			form.vinLabel = NewLabel(8, 48, 420, 18);
			form.statusPanel = new ns47.Control20();
			form.buttonPanel = new Panel();
			form.startButton = NewButton("Write", 256, 8, DialogResult.None);
			form.abortButton = NewButton("Close", 342, 8, DialogResult.None);
			form.SuspendLayout();
			form.titleLabel.Text = "Write the tune to the vehicle's controllers.";
			form.headerPanel.Controls.AddRange(new Control[] { form.titleLabel, form.nameLabel, form.vinLabel });
			form.headerPanel.Dock = DockStyle.Top;
			form.headerPanel.Height = 72;
			form.startButton.Click += form.OnWriteClick;
			form.abortButton.Click += form.OnAbortClick;
			form.abortButton.Click += delegate
			{
				if (form.abortButton.Text == "Close")
				{
					form.Close();
				}
			};
			form.buttonPanel.Controls.AddRange(new Control[] { form.startButton, form.abortButton });
			form.buttonPanel.Dock = DockStyle.Bottom;
			form.buttonPanel.Height = 42;
			form.statusPanel.Dock = DockStyle.Bottom;
			form.Controls.AddRange(new Control[] { form.headerPanel, form.statusPanel, form.buttonPanel });
			SetDialogFrame(form, "Write Vehicle", 440, 150);
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		internal static void SetInterfaceWriterTitle(ns61.Form43 form)
		{
			form.titleLabel.Text = "Write the tune to the vehicle's controllers through the interface.";
		}
	}
}
