/*
 * Displays a holding as one row: a title, an action button and a detail label. Clicking the button
 * invokes an optional callback with the holding and its model. The button and detail are visible
 * only in edit modes const_0 and const_1. The title is marked when the column's operating system
 * is known, and the detail lists that operating system. For const_39 models, a lookup table may
 * add another detail field.
 */
using ns15;
using App.Archives;
using ns2;
using App.Validation;
using ns26;
using ns37;
using ns49;
using ns60;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ns39
{
	internal sealed class ValueInfoControl : UserControl
	{
		private Action<Holding, DataModel> action;

		private readonly Holding item;

		private readonly DataModel context;

		private readonly ColumnInfo columnInfo;

		private IContainer components;

		internal Button actionButton;

		internal Label titleLabel;

		internal Label detailLabel;

		protected Action<Holding, DataModel> GetAction()
		{
			return action;
		}

		public void SetAction(Action<Holding, DataModel> newAction)
		{
			action = newAction;
		}

		public ValueInfoControl(Holding holding, DataModel model, ColumnInfo info, EditMode editMode)
		{
			if (holding == null || model == null || info == null)
			{
				throw new ArgumentNullException();
			}
			EditorUtilities.InitializeCommandRow(this);
			item = holding;
			context = model;
			columnInfo = info;
			titleLabel.Text = holding.title;
			// The detail label is shown or hidden together with the button.
			actionButton.Visible = (editMode == EditMode.const_0 || editMode == EditMode.const_1);
			detailLabel.Visible = actionButton.Visible;
			// Cleared first so the optional parts below build the text up from empty.
			detailLabel.Text = null;
			// The marker is added only for a non-empty operating system that EditorUtilities also
			// recognises. An unrecognised one still appears in the detail text.
			if (!string.IsNullOrEmpty(info.OperatingSystem) && EditorUtilities.IsKnownOperatingSystem(info.OperatingSystem))
			{
				Label label = titleLabel;
				label.Text += " (RTT)";
			}
			if (!string.IsNullOrEmpty(info.OperatingSystem))
			{
				Label label2 = detailLabel;
				label2.Text = label2.Text + "OS: " + info.OperatingSystem;
			}
			if (model.enum23_0 == ItemKind.const_39)
			{
				// Only for const_39 items, the number read from the project info picks the lookup
				// entries; the first entry whose number and first field both match adds its last
				// field to the detail text.
				// Where the reader doesn't know the controller's memory, the OS the tune file keeps.
				System.Collections.Generic.Dictionary<InfoKey, object> found = EcuProtocolFactory.Create(model.enum23_0).method_24().ReadIdentifiers(model.device.ilist_0);
				int num = (int)EditorUtilities.ParseOperatingSystemNumber(found.ContainsKey(InfoKey.flag_5) ? (string)found[InfoKey.flag_5] : model.device.GetOperatingSystem());
				foreach (LookupTable.LookupEntry entry in LookupTable.entries)
				{
					if (entry.operatingSystemNumber == num && LookupTable.ParseCommandKey(entry.fields[0]) == info.ushort_0)
					{
						Label label3 = detailLabel;
						// The matched field is appended straight after any OS text, with no
						// separator.
						label3.Text = label3.Text + entry.fields[entry.fields.Count - 1];
						break;
					}
				}
			}
		}

		internal void OnActionClick(object sender, EventArgs e)
		{
			// Without a callback, a click does nothing.
			if (GetAction() != null)
			{
				GetAction()(item, context);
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
