using System.Drawing;
using System.Windows.Forms;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds the layouts of the item rows the category
	/// pages, the navigator and the favorites show (kept apart from EditorUtilities.Screens1.cs
	/// while the rows themselves wait on the item value model).
	/// </summary>
	internal static partial class EditorUtilities
	{
		internal static void smethod_2408(ComboControls.ComboFieldControl control)
		{
			control.SuspendLayout();
			control.TitleLabel = NewRowTitle(control, 110);
			control.ValueComboBox = new ComboBox();
			control.ValueComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			control.ValueComboBox.Location = new Point(114, 1);
			control.ValueComboBox.Size = new Size(108, 21);
			control.ValueComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			control.ValueComboBox.SelectedIndexChanged += control.OnSelectionChanged;
			control.TitleLabel.MouseDown += control.FocusOnClick;
			control.Controls.Add(control.ValueComboBox);
			control.ResumeLayout(false);
		}

		internal static void smethod_3267(ns39.ValueFieldControl control)
		{
			control.SuspendLayout();
			control.TitleLabel = NewRowTitle(control, 110);
			control.ValueTextBox = new TextBox();
			control.ValueTextBox.Location = new Point(114, 1);
			control.ValueTextBox.Size = new Size(70, 20);
			control.ValueTextBox.TextAlign = HorizontalAlignment.Right;
			control.ValueTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			control.ValueTextBox.Leave += control.CommitPendingChange;
			control.TitleLabel.MouseDown += control.SelectTextOnClick;
			control.EditLink = new LinkLabel();
			control.EditLink.Location = new Point(188, 4);
			control.EditLink.Size = new Size(34, 16);
			control.EditLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			control.EditLink.MouseClick += control.CycleToNextItem;
			control.Controls.Add(control.ValueTextBox);
			control.Controls.Add(control.EditLink);
			control.ResumeLayout(false);
		}

		internal static void smethod_273(ns39.ValueInfoControl control)
		{
			control.SuspendLayout();
			control.titleLabel = NewRowTitle(control, 140);
			control.actionButton = NewButton("Run", 146, 1, DialogResult.None);
			control.actionButton.Size = new Size(76, 22);
			control.actionButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			control.actionButton.Click += control.OnActionClick;
			control.detailLabel = NewLabel(2, 26, 220, 16);
			control.detailLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			control.Controls.Add(control.actionButton);
			control.Controls.Add(control.detailLabel);
			control.Size = new Size(224, 44);
			control.ResumeLayout(false);
		}

		internal static void InitializeItemControl(ns16.Control8 control)
		{
			if (control.TitleLabel != null)
			{
				return;
			}
			control.SuspendLayout();
			control.TitleLabel = NewRowTitle(control, 220);
			control.TitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			control.TitleLabel.Cursor = Cursors.Hand;
			control.ResumeLayout(false);
		}
	}
}
