using System;

/// <summary>
/// One axis of an IndexedGrid (missing from the tree, written from its callers): its keys (the row or column
/// breakpoints), its label and number format. Matrix2 in the 002 part named the axes ColumnAxis/columnData
/// and the keys Values; its calls use the names here.
/// </summary>
internal class GridAxis<T>
{
    public readonly T[] Keys;
    public string Label;
    public string Format;

    public GridAxis(int count)
    {
        Keys = new T[count];
    }

    /// <summary>Axes match when they hold the same number of keys and the keys are equal one by one.</summary>
    public bool Matches(GridAxis<T> other)
    {
        if (other == null || other.Keys.Length != Keys.Length)
        {
            return false;
        }

        for (int i = 0; i < Keys.Length; i++)
        {
            if (!Equals(Keys[i], other.Keys[i]))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// The key-by-key difference of this axis and the other, rounded to the given number of decimals; keys
    /// that are no numbers are kept from this axis.
    /// </summary>
    public GridAxis<T> Combine(GridAxis<T> other, int decimals)
    {
        GridAxis<T> result = new GridAxis<T>(Keys.Length);
        result.Label = Label;
        result.Format = Format;
        for (int i = 0; i < Keys.Length; i++)
        {
            object a = Keys[i];
            object b = i < other.Keys.Length ? (object)other.Keys[i] : null;
            object difference = a;
            if (a is Quantity q && b is NumericItem n)
            {
                difference = new Quantity(Math.Round(q.Value - n.GetValue(q.Unit), decimals), q.Unit);
            }
            else if (a is double x && b is double y)
            {
                difference = Math.Round(x - y, decimals);
            }
            else if (a is int j && b is int k)
            {
                difference = j - k;
            }

            result.Keys[i] = (T)difference;
        }

        return result;
    }
}
