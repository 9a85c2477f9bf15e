using C1.Win.C1FlexGrid;

namespace ns9
{
    internal sealed partial class Form8
    {
        /// <summary>
        /// After an edit: with "apply each change" on, the coefficient tables are worked out at
        /// once.
        /// </summary>
        private void OnCellsEdited(C1FlexGrid grid, int c1, int r1, int c2, int r2)
        {
            if (AutoRecalculateCheckBox.Checked)
            {
                OnRecalculateClick(null, null);
            }
        }
    }
}
