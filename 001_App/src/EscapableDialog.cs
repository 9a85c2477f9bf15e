/*
 * A form that closes when Escape is pressed with no modifier keys, and releases its components
 * container on dispose.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using global::System.Windows.Forms;

internal sealed partial class EscapableDialog : Form
{
	public EscapableDialog()
	{
		this.dygv();
		base.Disposed += this.cyel;
	}

	protected override bool ProcessDialogKey(Keys keyData)
	{
		// Shift, Ctrl or Alt with Escape fails this test and falls through to base handling.
		bool flag = Control.ModifierKeys == Keys.None && keyData == Keys.Escape;
		bool result;
		if (flag)
		{
			base.Close();
			// Returning true marks the key as handled, so base dialog processing never sees it.
			result = true;
		}
		else
		{
			result = base.ProcessDialogKey(keyData);
		}
		return result;
	}

	protected override void Dispose(bool disposing)
	{
		// The components container is released only on an explicit Dispose, not from a finalizer.
		bool flag = disposing && this.components != null;
		if (flag)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private ContentModel contentModel;

	private Panel buttonPanel;

	private Button primaryButton;

	private Button secondaryButton;

	private DialogModel dialogModel;

	private DialogPresenter dialogPresenter;

	private SessionInfo sessionInfo;

	private AppSettings appSettings;

	private IContainer components = null;
}
