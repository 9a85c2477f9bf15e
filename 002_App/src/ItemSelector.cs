using System.Xml.Serialization;

internal sealed class ItemSelector
{
    public ItemSelector(DescriptorSet descriptorSet)
    {
        if (descriptorSet == null)
        {
            throw new ArgumentNullException();
        }

        this.descriptorSet = descriptorSet;
        // A set matches only if every one of its codes is found; the loop reaching Count means
        // none failed, so an empty Codes list always matches.
        foreach (CodeSet2 codeSet in CodeSet2.All)
        {
            for (int h = 0; h <= codeSet.Codes.Count; h++)
            {
                if (h == codeSet.Codes.Count)
                {
                    this.MatchingSets.Add(codeSet);
                    break;
                }
                else
                {
                    if (!descriptorSet.Lookup(codeSet.Codes[h]))
                    {
                        break;
                    }
                }
            }

            // Exclusion runs after inclusion, so any excluded code present drops a set that
            // matched; Remove on an unmatched set does nothing.
            for (int i = 0; i < codeSet.ExcludedCodes.Count; i++)
            {
                if (descriptorSet.Lookup(codeSet.ExcludedCodes[i]))
                {
                    this.MatchingSets.Remove(codeSet);
                    break;
                }
            }
        }

        if (this.MatchingSets.Count > 0)
        {
            // Axes come only from the first code of the first matching set; that set must have at
            // least one code or this indexing throws.
            Matrix2<object, object> visualGroup = descriptorSet.Lookup(this.MatchingSets[0].Codes[0], false);
            foreach (object item in visualGroup.RowAxis.Values)
            {
                // Every axis value must be a NumericItem or the cast throws.
                this.RowValues.Add(((NumericItem)item).ToDouble());
            }

            foreach (object item in visualGroup.ColumnAxis.Values)
            {
                this.columnValues.Add(((NumericItem)item).ToDouble());
            }

            // Without this table the four placeholder cells 0, 10, 20, 30 are kept.
            if (descriptorSet.Lookup(TableCode))
            {
                this.CellValues.Clear();
                Quantity[,] cells = descriptorSet.Lookup(TableCode, false).Cells;
                int lastRow = cells.GetUpperBound(0);
                int lastColumn = cells.GetUpperBound(1);
                // Cells are flattened row by row, so a 2×3 table yields six values with index
                // i*3+j.
                for (int i = cells.GetLowerBound(0); i <= lastRow; ++i)
                {
                    for (int j = cells.GetLowerBound(1); j <= lastColumn; ++j)
                    {
                        this.CellValues.Add(cells[i, j].ToDouble());
                    }
                }
            }
        }
    }

    private readonly DescriptorSet descriptorSet;

    public readonly IList<CodeSet2> MatchingSets = new List<CodeSet2>();

    public readonly IList<double> RowValues = new List<double>();

    /// <summary>
    /// Placeholder values stay only when no table with TableCode is found.
    /// </summary>
    public readonly IList<double> CellValues = new List<double>() { 0.0, 10.0, 20.0, 30.0 };

    private readonly List<double> columnValues = new List<double>();

    private static readonly int TableCode = 32451;
}
