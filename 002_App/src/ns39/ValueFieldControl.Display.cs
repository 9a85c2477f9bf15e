using System;
using System.Collections.Generic;
using System.Globalization;
using ns3;
using ns49;
using ns60;

namespace ns39
{
    internal sealed partial class ValueFieldControl
    {
        /// <summary>
        /// Shows the value (the comparison's in the comparison's mode, where it has one) in the
        /// unit and decimals chosen for the item: the stored ones, else the entry's unit with as
        /// many decimals as its scale needs. With repaint the row is drawn anew.
        /// </summary>
        internal void UpdateValueDisplay(bool repaint)
        {
            if (DefaultSelection.GetUnit() == null)
            {
                DefaultSelection = new CalcResult(EditorUtilities.GetUnitBySymbol(Record.Unit), (byte)EditorUtilities.GetNeededDecimals(new List<double> { Record.Scale, Record.Offset }, 6));
                CalcResult stored;
                Selection = item.id < 50000 && EditorUtilities.GetDisplaySettings().TryGetTableUnit(item.id, out stored) && (stored.GetUnit() == DefaultSelection.GetUnit() || (stored.GetUnit().GetQuantity() != null && stored.GetUnit().GetQuantity() == DefaultSelection.GetUnit().GetQuantity())) ? stored : DefaultSelection;
            }
            bool comparison = mode == EditMode.const_2 && isRelevant;
            ISeriesItem value = comparison ? baseValue : EditorUtilities.GetItemValue(context, Record, item, false);
            double shown = value.GetUnit() == null ? value.GetValue() : value.GetValueIn(Selection.GetUnit());
            ValueTextBox.Text = Math.Round(shown, Selection.decimals).ToString("F" + Selection.decimals, CultureInfo.CurrentCulture);
            ValueTextBox.ReadOnly = comparison;
            EditLink.Text = Selection.GetUnit().GetSymbol();
            pendingValue = null;
            if (repaint)
            {
                Refresh();
            }
        }

        /// <summary>
        /// A number typed in waits to be committed (when the box is left); anything else is
        /// dropped then.
        /// </summary>
        internal void OnValueTextChanged(object sender, EventArgs e)
        {
            double typed;
            pendingValue = !ValueTextBox.ReadOnly && double.TryParse(ValueTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out typed) ? new Amount(typed, Selection.GetUnit()) : (ISeriesItem)null;
        }
    }
}
