/*
 * Shows terms about unlocking a vehicle before tuning and asks the user to type an acceptance
 * phrase. The dialog closes with OK on accept or No on decline, and the caller reads DialogResult.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ns60;

namespace VehicleCatalog
{
	internal sealed class UnlockNoticeForm : Form
	{
		public UnlockNoticeForm()
		{
			EditorUtilities.InitializeUnlockNotice(this);
			// termsText is a field initializer, so it is already built when the constructor body
			// copies it into the box.
			this.termsBox.Text = this.termsText;
		}

		internal void ClearFocus(object sender, EventArgs e)
		{
			this.ActiveControl = null;
		}

		internal void OnAcceptTextChanged(object sender, EventArgs e)
		{
			this.acceptButton.Enabled = (this.acceptTextBox.Text.Trim().ToLowerInvariant() == "i accept");
		}

		internal void OnAcceptClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		internal void OnDeclineClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.No;
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components;

		internal RichTextBox termsBox;

		internal Label promptLabel;

		internal TextBox acceptTextBox;

		internal Button acceptButton;

		internal Button declineButton;

		private readonly string termsText = string.Concat(new string[]
		{
			"ELDEVO Editor has detected that this is a 2015+ Chrysler vehicle. All 2015+ Chrysler vehicles must have their PCMs unlocked by Contoso Performance, ",
			"LLC before you can tune them.",
			Environment.NewLine,
			Environment.NewLine,
			"By accepting these terms, you are acknowledging that you understand all 2015+ Chrysler vehicles need ",
			"their PCM unlocked prior to tuning. Contoso Performance, LLC will not refund any credits or support any PCM issues that result from attempting to ",
			"write to a PCM that has not been unlocked first."
		});
	}
}
