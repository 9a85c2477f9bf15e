/*
 * A confirmation dialog with a message label, a detail label, OK and Cancel buttons, an option
 * check box and a hint label; EditorUtilities.InitializeChangeConfirmation builds it in the
 * constructor.
 */
using ns60;
using System.ComponentModel;
using System.Windows.Forms;
namespace Dialogs
{
	internal sealed class Form6 : Form
	{
		private IContainer components;
		internal Label MessageLabel;
		internal Label DetailLabel;
		internal Button OkButton;
		/// <summary>
		/// The new modifier hides Form.CancelButton, so assigning this field does not make the
		/// button the form's cancel button.
		/// </summary>
		internal new Button CancelButton;
		internal CheckBox OptionCheckBox;
		internal Label HintLabel;
		public Form6()
		{
			EditorUtilities.InitializeChangeConfirmation(this);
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
