/*
 * Provides a small prompt with a label, a text box and OK and Cancel buttons;
 * OnExportFilteredClick reads its text as comma-separated column names.
 */
namespace ns45
{
	using ns60;
	using System.ComponentModel;
	using System.Windows.Forms;

	internal sealed class ColumnPromptForm : Form
	{
		private IContainer components;

		internal Label promptLabel;

		internal Button okButton;

		internal Button cancelButton;

		internal TextBox columnsTextBox;

		public ColumnPromptForm()
		{
			EditorUtilities.InitializeColumnPrompt(this);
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
