/*
 * Keeps an int array and a start value; the array is held by reference, not copied.
 */
using System.Diagnostics.CodeAnalysis;

internal sealed class IntSequence : IndexedLabelBase
{
    private int[] values;
    private readonly int start;

    public IntSequence(int[] values, int start)
    {
        this.start = start;
        this.values = values;
    }
}
