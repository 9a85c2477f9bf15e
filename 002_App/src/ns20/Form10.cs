/*
 * Details window for a DeviceList that also receives session callbacks through IDeviceSession. It
 * displays tune details via EditorUtilities and reopens on the tab last selected, stored in the
 * display settings. It can show or reset a numeric code with a list of values from
 * Vehicle.readInfo, copy a plain-text report to the clipboard, and save a note into the shown
 * tune's settings. LoadModel, ApplyMode and ClearModel update State and PendingVehicle. The
 * Updating flag keeps SaveNote from acting while the form writes its own controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ns10;
using ns15;
using ns27;

using System.Linq;

using ns60;using ns49;using App.Validation;using System.Text;
namespace ns20
{
	internal sealed class Form10 : Form, IDeviceSession
	{
		internal readonly DeviceList Vehicle;

		internal EditMode State;

		/// <summary>
		/// Set by LoadModel and cleared by ClearModel.
		/// </summary>
		internal DeviceList PendingVehicle;

		/// <summary>
		/// True only while RefreshEcuList writes controls; SaveNote returns early while it is set.
		/// </summary>
		internal bool Updating;

		private IContainer components;

		internal TabControl Tabs;

		internal TabPage GeneralPage;

		internal TabPage SettingsPage;

		internal TextBox NoteBox;

		internal Label HeaderLabel;

		internal Label SubtitleLabel;

		internal TabPage ReadoutPage;

		internal Label ValueLabel;

		internal TextBox ValueBox;

		internal DisplayOptions Options;

		internal TabPage ListPage;

		internal TextBox EcuListBox;

		internal Label CodeCaption;

		internal Label CodeLabel;

		internal Label ListCaption;

		internal Label OsCaption;

		internal Label SerialCaption;

		internal Label VinCaption;

		internal Label ProfileCaption;

		internal Label ModelCaption;

		internal Label InfoCaption;

		internal Button CopyButton;

		internal Button SelectButton;

		internal Label StatusLabel;

		internal Label DetailLabel;

		public Form10(DeviceList vehicle)
		{
			if(vehicle == null)
			{
				throw new ArgumentNullException();
			}
			Vehicle = vehicle;
			EditorUtilities.InitializeCalibrationDetails(this);
			// The readout page is removed before the first refresh, so the remaining pages have
			// shifted tab indices.
			Tabs.TabPages.Remove(ReadoutPage);
			EditorUtilities.RefreshCalibrationDetails(this);
			// The saved tab is restored only if it still exists, e.g. a saved index of 3 is
			// ignored when only 3 tabs remain.
			if(Tabs.TabCount > EditorUtilities.GetCalibrationDetailsTab(EditorUtilities.GetDisplaySettings()))
			{
				Tabs.SelectedIndex = EditorUtilities.GetCalibrationDetailsTab(EditorUtilities.GetDisplaySettings());
			}
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool result;
			if(Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				Close();
				result = true;
			}
			else
			{
				result = base.ProcessDialogKey(keyData);
			}
			return result;
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Saving the tab here lets the next instance open on the same page.
			EditorUtilities.GetDisplaySettings().SetCalibrationDetailsTab(Tabs.SelectedIndex);
			base.OnClosing(e);
		}

		internal void RefreshEcuList()
		{
			Updating = true;
			// A code of zero shows as an empty label; ClearCode uses zero for "no code".
			CodeLabel.Text = (Vehicle.readInfo.ushort_0 == 0) ? null : Vehicle.readInfo.ushort_0.ToString();
			EcuListBox.Clear();
			foreach (uint current in Vehicle.readInfo.ilist_0)
			{
				TextBox listBox = EcuListBox;
				// Each value goes on its own line, so the text ends with a trailing newline.
				listBox.Text = listBox.Text + current + Environment.NewLine;
			}
			Updating = false;
		}

		internal void OnTabChanged(object sender, EventArgs e)
		{
			// The list is rebuilt every time the third tab is selected.
			if(Tabs.SelectedIndex == 2)
			{
				RefreshEcuList();
			}
		}

		/// <summary>
		/// The report contains the header and subtitle, then the note if there is one, then a block
		/// per device of the shown tune. For VIN, Serial and OS, each block prefers the protocol's
		/// identifiers and falls back to the device's own getters. A line missing from both sources
		/// is left out.
		/// </summary>
		internal void CopyReport(object sender, EventArgs e)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendLine(HeaderLabel.Text);
			stringBuilder.AppendLine();
			stringBuilder.AppendLine(SubtitleLabel.Text);
			stringBuilder.AppendLine();
			if(!string.IsNullOrEmpty(NoteBox.Text))
			{
				stringBuilder.AppendLine(NoteBox.Text);
				stringBuilder.AppendLine();
			}
			using (IEnumerator<Device> enumerator = EditorUtilities.GetShownTune(this).ilist_0.GetEnumerator())
			{
				while(enumerator.MoveNext())
				{
					Device current = enumerator.Current;
					EcuProtocol protocol = EcuProtocolFactory.Create(current.GetItemKind());
					stringBuilder.AppendLine("Hardware: " + protocol.GetName() + ", " + protocol.GetDescription());
					Dictionary<InfoKey, object> dictionary = protocol.method_24().ReadIdentifiers(current.ilist_0);
					if(dictionary.ContainsKey(InfoKey.flag_1))
					{
						stringBuilder.AppendLine("VIN: " + dictionary[InfoKey.flag_1]);
					}
					else if(!string.IsNullOrEmpty(current.GetVin()))
					{
						stringBuilder.AppendLine("VIN: " + current.GetVin());
					}
					if(dictionary.ContainsKey(InfoKey.flag_2))
					{
						stringBuilder.AppendLine("Serial: " + dictionary[InfoKey.flag_2]);
					}
					else if(!string.IsNullOrEmpty(current.GetSerial()))
					{
						stringBuilder.AppendLine("Serial: " + current.GetSerial());
					}
					if(dictionary.ContainsKey(InfoKey.flag_5))
					{
						stringBuilder.AppendLine("OS: " + dictionary[InfoKey.flag_5]);
					}
					else if(!string.IsNullOrEmpty(current.GetOperatingSystem()))
					{
						stringBuilder.AppendLine("OS: " + current.GetOperatingSystem());
					}
					stringBuilder.AppendLine();
				}
			}
			// Clipboard errors are swallowed, and the user gets no message.
			try
			{
				Clipboard.SetText(stringBuilder.ToString());
			}
			catch
			{
			}
		}

		internal void SaveNote(object sender, EventArgs e)
		{
			if(Updating)
			{
				return;
			}
			// Notes are stored only in modes const_0 and const_1; an empty note removes the key
			// rather than storing an empty string.
			if(State == EditMode.const_0 || State == EditMode.const_1)
			{
				if(string.IsNullOrEmpty(NoteBox.Text))
				{
					EditorUtilities.GetShownTune(this).settings.Remove(SettingKey.Note);
					return;
				}
				EditorUtilities.GetShownTune(this).settings[SettingKey.Note] = NoteBox.Text;
			}
		}

		internal void ChooseCode(object sender, EventArgs e)
		{
			// An empty table leaves the code unchanged. A single entry is used directly. With
			// several entries the user picks one, and a cancelled dialog or a zero pick leaves the
			// code unchanged.
			IDictionary<uint, ushort> codes = EditorUtilities.smethod_2279();
			if(codes.Count == 0)
			{
				return;
			}
			ushort num = Enumerable.First<KeyValuePair<uint, ushort>>(codes).Value;
			if(codes.Count > 1)
			{
				using (Form37 form = new Form37(codes, EditorUtilities.smethod_2852(EditorUtilities.GetDisplaySettings())))
				{
					if(form.ShowDialog(this) != DialogResult.OK || EditorUtilities.smethod_3188(form) == 0)
					{
						return;
					}
					num = EditorUtilities.smethod_3188(form);
					// The picked code is also remembered in the display settings.
					EditorUtilities.GetDisplaySettings().method_9(num);
				}
			}
			Vehicle.readInfo.ushort_0 = num;
			CodeLabel.Text = num.ToString();
		}

		/// <summary>
		/// Resets the code and empties both the stored list and its display.
		/// </summary>
		internal void ClearCode(object sender, EventArgs e)
		{
			Vehicle.readInfo.ushort_0 = 0;
			CodeLabel.Text = null;
			Vehicle.readInfo.ilist_0.Clear();
			EcuListBox.Clear();
		}

		/// <summary>
		/// Unlike ApplyMode, this does not refresh the display.
		/// </summary>
		public void LoadModel(ProjectModel project)
		{
			PendingVehicle = project.class3179_0;
			State = EditMode.const_1;
		}

		public void ApplyMode(EditMode mode)
		{
			State = mode;
			EditorUtilities.RefreshCalibrationDetails(this);
		}

		public void ClearModel()
		{
			EditMode previous = State;
			PendingVehicle = null;
			State = EditMode.const_0;
			// The refresh is skipped only when the previous state was const_1, the state LoadModel
			// sets.
			if(previous != EditMode.const_1)
			{
				EditorUtilities.RefreshCalibrationDetails(this);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
