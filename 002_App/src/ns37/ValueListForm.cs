/*
 * Lets the user edit a list of decimals as space-separated text. Saved lists can be picked from a
 * combo box, and each appears there as its name in brackets followed by its values. Picking one
 * copies its values into the text box. The save button's enabled state follows
 * EditorUtilities.IsValueListValid. All numbers are formatted with the current UI culture.
 */
using ns37;
using ns60;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace ns37
{
	internal sealed class ValueListForm : Form
	{
		internal struct NamedValueList
		{
			private readonly string name;

			public readonly IList<decimal> values;

			public NamedValueList(string listName, IList<decimal> source)
			{
				name = listName;
				// The values are copied into a new list, so later changes to the source do not
				// reach this entry.
				values = new List<decimal>();
				foreach (decimal item in source)
				{
					values.Add(item);
				}
			}

			public override string ToString()
			{
				string text = string.Empty;
				foreach (decimal item in values)
				{
					// A space is added only before the second and later values. The values 1.5 and
					// 2 give "1.5 2", so the whole display is "[name] 1.5 2".
					text += (string.IsNullOrEmpty(text) ? item.ToString(CultureInfo.CurrentUICulture) : (" " + item.ToString(CultureInfo.CurrentUICulture)));
				}
				return "[" + name + "] " + text;
			}
		}

		private IContainer components;

		internal Button saveButton;

		internal Button cancelButton;

		internal Label promptLabel;

		internal Label statusLabel;

		internal Panel panel;

		internal ComboBox savedListsBox;

		internal TextBox valuesBox;

		internal Label listLabel;

		public ValueListForm()
		{
			EditorUtilities.InitializeValueListDialog(this);
		}

		public void DisplayValues(IList<decimal> values)
		{
			// Clearing first means the loop starts from empty and no leading space is written.
			valuesBox.Text = null;
			foreach (decimal item in values)
			{
				TextBox textBox = valuesBox;
				textBox.Text += (string.IsNullOrEmpty(valuesBox.Text) ? item.ToString(CultureInfo.CurrentUICulture) : (" " + item.ToString(CultureInfo.CurrentUICulture)));
			}
		}

		internal void RefreshSaveState(object sender, EventArgs e)
		{
			saveButton.Enabled = EditorUtilities.IsValueListValid(this);
		}

		internal void OnSavedListSelected(object sender, EventArgs e)
		{
			// Index 0 and the empty selection are ignored; only later entries load values.
			if (savedListsBox.SelectedIndex >= 1)
			{
				// Only NamedValueList items have their values copied, but the selection is reset
				// for any item.
				if (savedListsBox.SelectedItem is NamedValueList)
				{
					NamedValueList list = (NamedValueList)savedListsBox.SelectedItem;
					string text = string.Empty;
					foreach (decimal item in list.values)
					{
						text += (string.IsNullOrEmpty(text) ? item.ToString(CultureInfo.CurrentUICulture) : (" " + item.ToString(CultureInfo.CurrentUICulture)));
					}
					valuesBox.Text = text;
				}
				// Resetting to -1 leaves the box with no selection, so the same list can be picked
				// again. The change event this raises is stopped by the index check above.
				savedListsBox.SelectedIndex = -1;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
