/*
 * Abstract provider of two uint values, an emptiness check, an int minimum and maximum, and
 * UintPair items read from a ByteReader2.
 */
using System.Collections.Generic;

internal abstract class ItemProvider
{
    public abstract uint GetFirstValue();
    public abstract uint GetSecondValue();
    public abstract bool HasItems();
    public abstract int GetMinimum();
    public abstract int GetMaximum();
    public abstract IList<UintPair> GetItems(ByteReader2 reader);
}
