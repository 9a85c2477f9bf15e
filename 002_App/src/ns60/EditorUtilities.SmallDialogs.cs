using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds the small dialogs': each Initialize builds the
	/// controls the form declares and hooks them to its handlers; the rest are the members their
	/// callers use on them.
	/// </summary>
	internal static partial class EditorUtilities
	{
		private static Button NewButton(string text, int x, int y, DialogResult result)
		{
			Button button = new Button();
			button.Text = text;
			button.Location = new Point(x, y);
			button.Size = new Size(80, 26);
			button.DialogResult = result;
			return button;
		}

		private static Label NewLabel(int x, int y, int width, int height)
		{
			Label label = new Label();
			label.Location = new Point(x, y);
			label.Size = new Size(width, height);
			return label;
		}

		private static void SetDialogFrame(Form form, string title, int width, int height)
		{
			form.Text = title;
			form.ClientSize = new Size(width, height);
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.ShowInTaskbar = false;
			form.StartPosition = FormStartPosition.CenterParent;
		}

		internal static void InitializeUnlockNotice(VehicleCatalog.UnlockNoticeForm form)
		{
			form.termsBox = new RichTextBox();
			form.promptLabel = NewLabel(12, 178, 396, 20);
			form.acceptTextBox = new TextBox();
			form.acceptButton = NewButton("Accept", 242, 232, DialogResult.None);
			form.declineButton = NewButton("Decline", 328, 232, DialogResult.None);
			form.SuspendLayout();
			form.termsBox.Location = new Point(12, 12);
			form.termsBox.Size = new Size(396, 160);
			form.termsBox.ReadOnly = true;
			form.termsBox.Enter += form.ClearFocus;
			form.promptLabel.Text = "Type \"I Accept\" to continue:";
			form.acceptTextBox.Location = new Point(12, 202);
			form.acceptTextBox.Size = new Size(396, 20);
			form.acceptTextBox.TextChanged += form.OnAcceptTextChanged;
			form.acceptButton.Enabled = false;
			form.acceptButton.Click += form.OnAcceptClick;
			form.declineButton.Click += form.OnDeclineClick;
			form.Controls.AddRange(new Control[] { form.termsBox, form.promptLabel, form.acceptTextBox, form.acceptButton, form.declineButton });
			SetDialogFrame(form, "Notice", 420, 270);
			form.ControlBox = false;
			form.Shown += form.ClearFocus;
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		internal static void InitializeChangeConfirmation(Dialogs.Form6 form)
		{
			form.MessageLabel = NewLabel(12, 12, 336, 20);
			form.DetailLabel = NewLabel(12, 36, 336, 40);
			form.OptionCheckBox = new CheckBox();
			form.HintLabel = NewLabel(12, 108, 336, 20);
			form.OkButton = NewButton("Yes", 182, 136, DialogResult.Yes);
			form.CancelButton = NewButton("No", 268, 136, DialogResult.No);
			form.SuspendLayout();
			form.MessageLabel.Text = "Apply the change to this value?";
			form.OptionCheckBox.Location = new Point(12, 82);
			form.OptionCheckBox.Size = new Size(336, 20);
			form.OptionCheckBox.Text = "Remember my answer for values of this kind";
			form.Controls.AddRange(new Control[] { form.MessageLabel, form.DetailLabel, form.OptionCheckBox, form.HintLabel, form.OkButton, form.CancelButton });
			SetDialogFrame(form, "Confirm", 360, 174);
			form.AcceptButton = form.OkButton;
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		/// <summary>
		/// True when the user asked for the answer to be kept.
		/// </summary>
		internal static bool IsRememberAnswerChecked(Dialogs.Form6 form)
		{
			return form.OptionCheckBox.Checked;
		}

		internal static void InitializeColumnPrompt(ns45.ColumnPromptForm form)
		{
			form.promptLabel = NewLabel(12, 12, 336, 20);
			form.columnsTextBox = new TextBox();
			form.okButton = NewButton("OK", 182, 66, DialogResult.OK);
			form.cancelButton = NewButton("Cancel", 268, 66, DialogResult.Cancel);
			form.SuspendLayout();
			form.promptLabel.Text = "Columns to export, separated by commas:";
			form.columnsTextBox.Location = new Point(12, 36);
			form.columnsTextBox.Size = new Size(336, 20);
			form.Controls.AddRange(new Control[] { form.promptLabel, form.columnsTextBox, form.okButton, form.cancelButton });
			SetDialogFrame(form, "Export Columns", 360, 104);
			form.AcceptButton = form.okButton;
			form.CancelButton = form.cancelButton;
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		internal static string GetColumnsText(ns45.ColumnPromptForm form)
		{
			return form.columnsTextBox.Text;
		}

		internal static void InitializeValueListDialog(ns37.ValueListForm form)
		{
			form.listLabel = NewLabel(12, 12, 336, 20);
			form.savedListsBox = new ComboBox();
			form.promptLabel = NewLabel(12, 66, 336, 20);
			form.valuesBox = new TextBox();
			form.statusLabel = NewLabel(12, 116, 336, 20);
			form.panel = new Panel();
			form.saveButton = NewButton("Save", 170, 7, DialogResult.OK);
			form.cancelButton = NewButton("Cancel", 256, 7, DialogResult.Cancel);
			form.SuspendLayout();
			form.listLabel.Text = "Saved lists:";
			form.savedListsBox.Location = new Point(12, 36);
			form.savedListsBox.Size = new Size(336, 21);
			form.savedListsBox.DropDownStyle = ComboBoxStyle.DropDownList;
			form.savedListsBox.SelectedIndexChanged += form.OnSavedListSelected;
			form.promptLabel.Text = "Values, separated by spaces:";
			form.valuesBox.Location = new Point(12, 90);
			form.valuesBox.Size = new Size(336, 20);
			form.valuesBox.TextChanged += form.RefreshSaveState;
			form.saveButton.Enabled = false;
			form.panel.Dock = DockStyle.Bottom;
			form.panel.Height = 40;
			form.panel.Controls.Add(form.saveButton);
			form.panel.Controls.Add(form.cancelButton);
			form.Controls.AddRange(new Control[] { form.listLabel, form.savedListsBox, form.promptLabel, form.valuesBox, form.statusLabel, form.panel });
			SetDialogFrame(form, "Values", 360, 180);
			form.AcceptButton = form.saveButton;
			form.CancelButton = form.cancelButton;
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		/// <summary>
		/// True when the text holds at least one value and every space-separated entry reads as a
		/// decimal in the UI culture (the culture DisplayValues writes them in).
		/// </summary>
		internal static bool IsValueListValid(ns37.ValueListForm form)
		{
			string[] parts = form.valuesBox.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0)
			{
				return false;
			}
			foreach (string part in parts)
			{
				decimal value;
				if (!decimal.TryParse(part, NumberStyles.Number, CultureInfo.CurrentUICulture, out value))
				{
					return false;
				}
			}
			return true;
		}

		internal static void InitializeCalculator(ns32.CalculatorForm form)
		{
			form.display = new TextBox();
			form.buttonPanel = new Panel();
			form.digitZeroButton = new Button();
			form.digitOneButton = new Button();
			form.digitTwoButton = new Button();
			form.digitThreeButton = new Button();
			form.digitFourButton = new Button();
			form.digitFiveButton = new Button();
			form.digitSixButton = new Button();
			form.digitSevenButton = new Button();
			form.digitEightButton = new Button();
			form.digitNineButton = new Button();
			form.decimalPointButton = new Button();
			form.clearAllButton = new Button();
			form.clearEntryButton = new Button();
			form.equalsButton = new Button();
			form.addButton = new Button();
			form.subtractButton = new Button();
			form.multiplyButton = new Button();
			form.divideButton = new Button();
			form.SuspendLayout();
			form.display.Location = new Point(8, 8);
			form.display.Size = new Size(184, 20);
			form.display.TextAlign = HorizontalAlignment.Right;
			form.display.KeyPress += form.OnDisplayKeyPress;
			form.display.Enter += form.OnDisplayEnter;
			form.display.Leave += form.OnDisplayLeave;
			form.buttonPanel.Location = new Point(8, 34);
			form.buttonPanel.Size = new Size(184, 184);
			// Four columns of buttons, row by row: clear, digits and the operators on the right.
			object[,] grid = new object[,]
			{
				{ form.clearAllButton, "C", new EventHandler(form.OnClearAllClick), form.clearEntryButton, "CE", new EventHandler(form.OnClearEntryClick), form.divideButton, "/", new EventHandler(form.OnDivideClick), form.multiplyButton, "*", new EventHandler(form.OnMultiplyClick) },
				{ form.digitSevenButton, "7", new EventHandler(form.OnDigitSevenClick), form.digitEightButton, "8", new EventHandler(form.OnDigitEightClick), form.digitNineButton, "9", new EventHandler(form.OnDigitNineClick), form.subtractButton, "-", new EventHandler(form.OnSubtractClick) },
				{ form.digitFourButton, "4", new EventHandler(form.OnDigitFourClick), form.digitFiveButton, "5", new EventHandler(form.OnDigitFiveClick), form.digitSixButton, "6", new EventHandler(form.OnDigitSixClick), form.addButton, "+", new EventHandler(form.OnAddClick) },
				{ form.digitOneButton, "1", new EventHandler(form.OnDigitOneClick), form.digitTwoButton, "2", new EventHandler(form.OnDigitTwoClick), form.digitThreeButton, "3", new EventHandler(form.OnDigitThreeClick), form.equalsButton, "=", new EventHandler(form.OnEqualsClick) },
				{ form.digitZeroButton, "0", new EventHandler(form.OnDigitZeroClick), form.decimalPointButton, ".", new EventHandler(form.OnDecimalPointClick), null, null, null, null, null, null }
			};
			for (int row = 0; row < grid.GetLength(0); row++)
			{
				for (int column = 0; column < 4; column++)
				{
					Button button = grid[row, column * 3] as Button;
					if (button == null)
					{
						continue;
					}
					button.Text = (string)grid[row, column * 3 + 1];
					button.Location = new Point(column * 46, row * 36);
					button.Size = new Size(44, 34);
					button.Click += (EventHandler)grid[row, column * 3 + 2];
					form.buttonPanel.Controls.Add(button);
				}
			}
			form.Controls.Add(form.display);
			form.Controls.Add(form.buttonPanel);
			SetDialogFrame(form, "Calculator", 200, 226);
			form.StartPosition = FormStartPosition.CenterScreen;
			form.ShowInTaskbar = true;
			form.KeyPreview = true;
			form.KeyPress += form.OnKeyPressed;
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		/// <summary>
		/// Reads the calculator's display, which it writes in the invariant culture. Text that is not
		/// a number (an empty display, "1.2.3") reads as 0.
		/// </summary>
		internal static double ParseDouble(string text)
		{
			double value;
			return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
		}

		/// <summary>
		/// Runs the update on the form's thread: reports may come from a worker.
		/// </summary>
		private static void RunOnFormThread(Control form, Action update)
		{
			if (form.InvokeRequired)
			{
				form.Invoke(update);
				return;
			}
			update();
		}

		internal static void InitializeProgressForm(App.Flags.ProgressForm form)
		{
			form.contentPanel = new Panel();
			form.statusLabel = NewLabel(12, 12, 356, 20);
			form.detailLabel = NewLabel(12, 66, 356, 20);
			form.progressBar = new ProgressBar();
			form.SuspendLayout();
			form.contentPanel.Dock = DockStyle.Fill;
			form.progressBar.Location = new Point(12, 36);
			form.progressBar.Size = new Size(356, 23);
			form.progressBar.Minimum = 0;
			form.progressBar.Maximum = 100;
			form.contentPanel.Controls.AddRange(new Control[] { form.statusLabel, form.progressBar, form.detailLabel });
			form.Controls.Add(form.contentPanel);
			SetDialogFrame(form, "Progress", 380, 98);
			form.ControlBox = false;
			form.ResumeLayout(false);
		}

		/// <summary>
		/// Sets the bar one step past the value first, then back to it: the bar draws a value it
		/// moves down to at once, where it would animate slowly up to one it moves up to.
		/// </summary>
		internal static void SetProgressValue(int value, App.Flags.ProgressForm form)
		{
			App.Flags.ProgressForm.ProgressStepAction action = new App.Flags.ProgressForm.ProgressStepAction();
			action.step = value;
			action.form = form;
			if (value < form.progressBar.Maximum)
			{
				RunOnFormThread(form, action.AdvanceStep);
			}
			RunOnFormThread(form, action.RestoreStep);
		}

		internal static void SetStatusText(App.Flags.ProgressForm form, string text)
		{
			App.Flags.ProgressForm.SetStatusTextAction action = new App.Flags.ProgressForm.SetStatusTextAction();
			action.text = text;
			action.form = form;
			RunOnFormThread(form, action.ApplyStatusText);
		}

		internal static void InitializeProgressForm(ns29.ProgressForm form)
		{
			form.TitleLabel = NewLabel(12, 12, 356, 20);
			form.DetailLabel = NewLabel(12, 34, 356, 20);
			form.ProgressBar = new ProgressBar();
			form.PercentLabel = NewLabel(12, 87, 356, 20);
			form.StatusLabel = NewLabel(12, 109, 356, 20);
			form.ElapsedLabel = NewLabel(12, 131, 176, 20);
			form.RemainingLabel = NewLabel(192, 131, 176, 20);
			form.CountLabel = NewLabel(12, 153, 356, 20);
			form.HintLabel = NewLabel(12, 175, 356, 20);
			form.ButtonPanel = new Panel();
			form.FooterLabel = NewLabel(12, 10, 250, 20);
			form.CloseButton = NewButton("Close", 288, 7, DialogResult.OK);
			form.SuspendLayout();
			form.ProgressBar.Location = new Point(12, 58);
			form.ProgressBar.Size = new Size(356, 23);
			form.ProgressBar.Minimum = 0;
			form.ProgressBar.Maximum = 100;
			form.CloseButton.Enabled = false;
			form.ButtonPanel.Dock = DockStyle.Bottom;
			form.ButtonPanel.Height = 40;
			form.ButtonPanel.Controls.Add(form.FooterLabel);
			form.ButtonPanel.Controls.Add(form.CloseButton);
			form.Controls.AddRange(new Control[] { form.TitleLabel, form.DetailLabel, form.ProgressBar, form.PercentLabel, form.StatusLabel, form.ElapsedLabel, form.RemainingLabel, form.CountLabel, form.HintLabel, form.ButtonPanel });
			SetDialogFrame(form, "Progress", 380, 240);
			form.FormClosing += form.OnFormClosing;
			form.ResumeLayout(false);
		}

		internal static void SetStatusText(ns29.ProgressForm form, string text)
		{
			ns29.ProgressForm.StatusTextUpdater updater = new ns29.ProgressForm.StatusTextUpdater();
			updater.Text = text;
			updater.Owner = form;
			RunOnFormThread(form, updater.Apply);
		}

		internal static void SetProgressValue(int percent, ns29.ProgressForm form)
		{
			ns29.ProgressForm.ProgressValueUpdater updater = new ns29.ProgressForm.ProgressValueUpdater();
			updater.Percent = percent;
			updater.Owner = form;
			RunOnFormThread(form, updater.Apply);
		}
	}
}
