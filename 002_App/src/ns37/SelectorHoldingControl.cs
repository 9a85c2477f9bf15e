/*
 * Holding control that pairs a caption label with a value selector. The base validates and stores
 * the holding before this layout is built and the title is read from it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ns2;
using ns20;
using ns60;

namespace ns37
{
	internal sealed class SelectorHoldingControl : HoldingControl
	{
		private IContainer components;

		internal ComboBox ValueSelector;

		internal Label TitleLabel;

		public SelectorHoldingControl(Holding holding) : base(holding)
		{
			EditorUtilities.InitializeSelectorHoldingControl(this);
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
