/*
 * Holding control that shows only the holding's caption in a label, set after the base stores the
 * holding and this layout is built.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ns2;
using ns20;
using ns60;

namespace ns7
{
	internal sealed class LabelHoldingControl : HoldingControl
	{
		private IContainer components;

		internal Label TitleLabel;

		public LabelHoldingControl(Holding holding) : base(holding)
		{
			EditorUtilities.InitializeLabelHoldingControl(this);
			this.TitleLabel.Text = EditorUtilities.GetItemCaption(this.Holding);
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
