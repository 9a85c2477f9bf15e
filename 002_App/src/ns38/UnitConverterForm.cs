using System;
using System.Globalization;
using System.Windows.Forms;
using ns11;

namespace ns38
{
	internal sealed partial class UnitConverterForm
	{
		/// <summary>
		/// The value rounded to the given number of decimals, in the current culture.
		/// </summary>
		internal string FormatRounded(double value, int decimals)
		{
			return Math.Round(value, decimals).ToString(CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Converts the entry of ValueBox11 from the first combo's unit into the second combo's
		/// unit, shown in ValueBox12; an entry that does not parse counts as 0.
		/// </summary>
		internal void ConvertEntry(object sender, EventArgs e)
		{
			ComboItem from = this.FirstCombo.SelectedItem as ComboItem;
			ComboItem to = this.SecondCombo.SelectedItem as ComboItem;
			if (from == null || to == null)
			{
				return;
			}
			double value;
			double.TryParse(this.ValueBox11.Text, out value);
			this.ValueBox12.Text = this.FormatRounded(to.Axis.FromBase(from.Axis.ToBase(value)), 7);
		}

		/// <summary>
		/// The chosen mode's box is the one worked out, so it is read-only; the other two are
		/// entered.
		/// </summary>
		internal void UpdateReadOnlyBoxes(object sender, EventArgs e)
		{
			this.ValueBox21.ReadOnly = this.ModeRadioA.Checked;
			this.ValueBox22.ReadOnly = this.ModeRadioB.Checked;
			this.ValueBox23.ReadOnly = this.ModeRadioC.Checked;
		}
	}
}
