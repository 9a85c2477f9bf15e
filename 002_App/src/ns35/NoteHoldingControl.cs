/*
 * Holding control that shows the holding's caption above a text box and clears its link text. The
 * base stores the holding first, then this layout is built, so the labels exist when they are set.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ns2;
using ns20;
using ns60;

namespace ns35
{
	internal sealed class NoteHoldingControl : HoldingControl
	{
		private IContainer components;

		internal LinkLabel DetailLink;

		internal TextBox NoteBox;

		internal Label TitleLabel;

		public NoteHoldingControl(Holding holding) : base(holding)
		{
			EditorUtilities.InitializeNoteHoldingControl(this);
			this.TitleLabel.Text = EditorUtilities.GetItemCaption(this.Holding);
			this.DetailLink.Text = null;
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
