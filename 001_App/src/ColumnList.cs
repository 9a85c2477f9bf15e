/*
 * Stores TimedValue items column by column in blocks of 1024 slots. The ticks column always
 * exists, while the amounts and labels columns are created only when a value first needs them. An
 * element reads back as a labelled value when its label slot is non-null, and otherwise as an
 * amount. Add grows the ticks column and then writes through the indexer. Insert and RemoveAt
 * shift elements one at a time through the indexer, so their cost grows with the number of
 * elements after the index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

sealed partial class ColumnList : IList<TimedValue>, ICollection<TimedValue>, IEnumerable<TimedValue>, IEnumerable
{
	private readonly List<long[]> ticks = new List<long[]>();

	private List<double[]> amounts;

	private List<string[]> labels;

	private int count;

	public ColumnList()
	{
	}

	public ColumnList(IEnumerable<TimedValue> collection)
	{
		if (collection == null)
		{
			return;
		}
		foreach (TimedValue item in collection)
		{
			Add(item);
		}
	}

	public int Count => count;

	public bool IsReadOnly => false;

	public TimedValue this[int index]
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		get
		{
			// The unsigned cast makes a negative index fail the same single comparison.
			if ((uint)index >= (uint)count)
			{
				ThrowIndexOutOfRange();
			}
			// Example: index 2050 maps to block 2 (2050 >> 10) and slot 2 (2050 & 1023).
			int num = index >> 10;
			int num2 = index & 0x3FF;
			DateTime timestamp = ToDateTime(ticks[num][num2]);
			string text = ((labels != null && num < labels.Count) ? labels[num][num2] : null);
			// A label takes priority; the amount column is read only when there is no label, and a
			// missing amount block reads as 0.0.
			TimedValue result = ((text != null) ? new TimedValue(timestamp, text) : new TimedValue(timestamp, (amounts != null && num < amounts.Count) ? amounts[num][num2] : 0.0));
			return result;
		}
		set
		{
			if ((uint)index >= (uint)count)
			{
				ThrowIndexOutOfRange();
			}
			int num = index >> 10;
			int num2 = index & 0x3FF;
			ticks[num][num2] = ToTicks(value.timestamp);
			if (value.label != null)
			{
				if (labels == null)
				{
					labels = new List<string[]>();
				}
				EnsureBlock(labels, num);
				labels[num][num2] = value.label;
				// Zeroing the other column keeps an old amount from sitting next to the new label.
				if (amounts != null && num < amounts.Count)
				{
					amounts[num][num2] = 0.0;
				}
			}
			else
			{
				if (amounts == null)
				{
					amounts = new List<double[]>();
				}
				EnsureBlock(amounts, num);
				amounts[num][num2] = value.amount;
				if (labels != null && num < labels.Count)
				{
					labels[num][num2] = null;
				}
			}
		}
	}

	public void Add(TimedValue item)
	{
		int num = count >> 10;
		// A new ticks block is added only at a block boundary: count 1024 gives block 1, which
		// equals ticks.Count 1.
		if (num == ticks.Count)
		{
			ticks.Add(new long[1024]);
		}
		// Count is raised before the write because the indexer setter checks the index against
		// count.
		count++;
		this[count - 1] = item;
	}

	public void RemoveAt(int index)
	{
		if ((uint)index >= (uint)count)
		{
			ThrowIndexOutOfRange();
		}
		for (int i = index; i < count - 1; i++)
		{
			this[i] = this[i + 1];
		}
		count--;
		// Blocks still needed, rounded up: count 1024 gives 1, 1025 gives 2, 0 gives 0.
		int num = count + 1023 >> 10;
		TrimBlocks(ticks, num);
		TrimBlocks(amounts, num);
		TrimBlocks(labels, num);
		int num2 = count >> 10;
		// Clears the vacated old last slot when it lies in a block that is kept; for count 1500,
		// slot 476 of block 1 is cleared.
		if (num2 < num)
		{
			int num3 = count & 0x3FF;
			if (amounts != null && num2 < amounts.Count)
			{
				amounts[num2][num3] = 0.0;
			}
			if (labels != null && num2 < labels.Count)
			{
				labels[num2][num3] = null;
			}
		}
	}

	public void Insert(int index, TimedValue item)
	{
		if ((uint)index > (uint)count)
		{
			ThrowIndexOutOfRange();
		}
		// Appending a default value grows the list by one, and the loop then shifts elements right
		// from the end.
		Add(default(TimedValue));
		for (int num = count - 1; num > index; num--)
		{
			this[num] = this[num - 1];
		}
		this[index] = item;
	}

	public void Clear()
	{
		ticks.Clear();
		// Dropping the optional columns lets the indexer create them again only when needed.
		amounts = null;
		labels = null;
		count = 0;
	}

	public int IndexOf(TimedValue item)
	{
		IEqualityComparer<TimedValue> @default = EqualityComparer<TimedValue>.Default;
		for (int i = 0; i < count; i++)
		{
			if (@default.Equals(this[i], item))
			{
				return i;
			}
		}
		return -1;
	}

	public bool Contains(TimedValue item)
	{
		return IndexOf(item) >= 0;
	}

	public bool Remove(TimedValue item)
	{
		int num = IndexOf(item);
		if (num < 0)
		{
			return false;
		}
		RemoveAt(num);
		return true;
	}

	public void CopyTo(TimedValue[] array, int arrayIndex)
	{
		if (array == null)
		{
			throw new ArgumentNullException(ErrorText.Get(35122914));
		}
		if (arrayIndex < 0 || array.Length - arrayIndex < count)
		{
			throw new ArgumentOutOfRangeException(ErrorText.Get(2124844119));
		}
		for (int i = 0; i < count; i++)
		{
			array[arrayIndex + i] = this[i];
		}
	}

	public IEnumerator<TimedValue> GetEnumerator()
	{
		for (int i = 0; i < count; i++)
		{
			yield return this[i];
		}
	}
}
