/*
 * Filters and completes what is typed into a single combo box. OnKeyPressed limits each keystroke,
 * OnEnterPressed fills in the text and selects what it added, and OnKeyDownEvent undoes that
 * selection on Left arrow. Control setup happens in EditorUtilities.InitializeVinDialog, and
 * Escape with no modifiers closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ns60;
using ns27;

namespace ns15
{
	internal sealed class VinLicenseForm : Form
	{
		private IContainer components;

		internal Button OkButton;

		internal new Button CancelButton;

		internal ComboBox LicenseCombo;

		internal Label HintLabel;

		public VinLicenseForm()
		{
			EditorUtilities.InitializeVinDialog(this);
		}

		/// <summary>
		/// Only a bare Escape closes the form here; Shift+Escape and every other key go to the
		/// default dialog handling.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool result;
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				this.Close();
				result = true;
			}
			else
			{
				result = base.ProcessDialogKey(keyData);
			}
			return result;
		}

		/// <summary>
		/// Control characters such as Backspace pass through. Once the caret is at position 17 or
		/// later, every other key is swallowed.
		/// </summary>
		internal void OnKeyPressed(object sender, KeyPressEventArgs e)
		{
			if (char.IsControl(e.KeyChar))
			{
				return;
			}
			if (this.LicenseCombo.SelectionStart >= 17)
			{
				e.Handled = true;
				return;
			}
			if (char.IsLetterOrDigit(e.KeyChar))
			{
				// I, O and Q in either case, and anything that is not a letter or digit, fall
				// through to the rejection at the end.
				if (char.ToUpper(e.KeyChar) != 'I' && char.ToUpper(e.KeyChar) != 'O' && char.ToUpper(e.KeyChar) != 'Q')
				{
					if (char.IsLetter(e.KeyChar))
					{
						e.KeyChar = char.ToUpper(e.KeyChar);
					}
					int selectionStart = this.LicenseCombo.SelectionStart;
					// At 17 or more characters, the character after the caret is removed before
					// the key is inserted, so typing overwrites. For example, with 17 characters
					// and the caret at 3, index 3 is dropped and the key lands at 3, keeping 17.
					if (EditorUtilities.GetEnteredVin(this).Length >= 17)
					{
						ComboBox comboBox = this.LicenseCombo;
						comboBox.Text = comboBox.Text.Substring(0, this.LicenseCombo.SelectionStart) + this.LicenseCombo.Text.Substring(this.LicenseCombo.SelectionStart + 1, this.LicenseCombo.Text.Length - (this.LicenseCombo.SelectionStart + 1));
						// Assigning Text moves the caret, so the saved position is put back for
						// the insertion.
						this.LicenseCombo.SelectionStart = selectionStart;
						return;
					}
					return;
				}
			}
			e.Handled = true;
		}

		internal void OnEnterPressed(object sender, EventArgs e)
		{
			int selectionStart = this.LicenseCombo.SelectionStart;
			if (EditorUtilities.GetEnteredVin(this).Length >= 17)
			{
				SoftwareVersion @class = new SoftwareVersion(EditorUtilities.GetEnteredVin(this));
				this.LicenseCombo.Text = EditorUtilities.GetEnteredVin(this) + " - " + @class.GetDescription();
			}
			else
			{
				this.LicenseCombo.Text = EditorUtilities.GetEnteredVin(this);
				foreach (object obj in this.LicenseCombo.Items)
				{
					if (obj.ToString().StartsWith(EditorUtilities.GetEnteredVin(this)))
					{
						this.LicenseCombo.Text = EditorUtilities.GetEnteredVin(this) + obj.ToString().Substring(EditorUtilities.GetEnteredVin(this).Length, obj.ToString().Length - EditorUtilities.GetEnteredVin(this).Length);
						break;
					}
				}
			}
			// Selects everything after the original caret so the added text is highlighted and the
			// next key replaces it. For example, caret 3 in a 20-character result selects 17
			// characters.
			if (this.LicenseCombo.Text.Length - selectionStart > 0)
			{
				this.LicenseCombo.SelectionStart = selectionStart;
				this.LicenseCombo.SelectionLength = this.LicenseCombo.Text.Length - selectionStart;
			}
		}

		internal void OnKeyDownEvent(object sender, KeyEventArgs e)
		{
			// This assumes the selection runs to the end of the text, as OnEnterPressed leaves it.
			// With 20 characters and 17 selected, the caret lands at 3, and Handled stops the
			// usual extra move.
			if (e.KeyCode == Keys.Left && this.LicenseCombo.SelectionLength > 0)
			{
				this.LicenseCombo.SelectionStart = this.LicenseCombo.Text.Length - this.LicenseCombo.SelectionLength;
				this.LicenseCombo.SelectionLength = 0;
				e.Handled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
