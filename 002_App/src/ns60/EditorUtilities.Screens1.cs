using System;
using System.Drawing;
using System.Windows.Forms;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds the editor screens' (tables, navigation,
	/// comparison, details and history): each Initialize builds the controls the form declares
	/// and hooks them to its handlers; the rest are the members their callers use on them.
	/// </summary>
	internal static partial class EditorUtilities
	{
		internal static void InitializeSettingsDialog(ns49.SettingsDialog form)
		{
			form.okButton = NewButton("OK", 212, 10, DialogResult.OK);
			form.cancelButton = NewButton("Cancel", 298, 10, DialogResult.Cancel);
			form.SuspendLayout();
			form.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			form.okButton.Click += form.OnOkClicked;
			form.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			form.Controls.AddRange(new Control[] { form.okButton, form.cancelButton });
			SetDialogFrame(form, "Take from the Comparison", 390, 46);
			form.AcceptButton = form.okButton;
			form.CancelButton = form.cancelButton;
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		internal static void InitializeSettingItemControl(ns50.SettingItemControl control)
		{
			control.enabledCheckBox = new CheckBox();
			control.nameLabel = NewLabel(28, 6, 100, 18);
			control.valueLabel = NewLabel(132, 6, 90, 18);
			control.unitLabel = NewLabel(226, 6, 70, 18);
			control.hintLabel = NewLabel(300, 6, 86, 18);
			control.SuspendLayout();
			control.enabledCheckBox.Location = new Point(8, 6);
			control.enabledCheckBox.Size = new Size(16, 18);
			control.hintLabel.ForeColor = SystemColors.GrayText;
			control.Controls.AddRange(new Control[] { control.enabledCheckBox, control.nameLabel, control.valueLabel, control.unitLabel, control.hintLabel });
			control.Size = new Size(390, 30);
			control.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the item in the row: the controller, the segment's address, how many bytes
		/// differ, and what ticking the row does.
		/// </summary>
		internal static void BindSettingItem(Records.SettingItem item, ns50.SettingItemControl control)
		{
			control.settingItem = item;
			control.nameLabel.Text = item.class23_0.string_0;
			control.valueLabel.Text = "0x" + item.class1013_0.uint_0.ToString("X8");
			control.unitLabel.Text = item.int_0 + " bytes";
			control.hintLabel.Text = "take";
			control.enabledCheckBox.Checked = false;
		}

		internal static bool HasChanges(ns50.SettingItemControl control)
		{
			return control.enabledCheckBox.Checked;
		}

		/// <summary>
		/// Copies the comparison's bytes over the tune's segment.
		/// </summary>
		internal static void ApplyChanges(ns50.SettingItemControl control)
		{
			Records.SettingItem item = control.settingItem;
			Buffer.BlockCopy(item.class1013_1.byte_0, 0, item.class1013_0.byte_0, 0, item.class1013_0.byte_0.Length);
		}

		/// <summary>
		/// The code of the picked line, or 0 when none is picked.
		/// </summary>
		internal static ushort smethod_3188(ns20.Form37 form)
		{
			ns20.Form37.Entry entry = form.CodeList.SelectedItem as ns20.Form37.Entry;
			return entry == null ? (ushort)0 : entry.Code;
		}

		internal static ushort smethod_2852(ns3.DisplaySettings settings)
		{
			return settings.ushort_0;
		}

		internal static int smethod_2946(ns3.DisplaySettings settings)
		{
			return settings.int_1;
		}

		internal static int smethod_1788(ns3.DisplaySettings settings)
		{
			return settings.int_2;
		}
	}
}
