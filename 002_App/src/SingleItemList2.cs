/*
 * A fixed, read-only list of exactly one item, reachable only through explicit implementations of
 * the generic and non-generic list, collection and enumerable interfaces. Every count is 1, index
 * 0 is the only valid index, lookups use EqualityComparer<T0>.Default, and every mutating member
 * throws NotSupportedException. Each GetEnumerator call returns a fresh enumerator that yields the
 * item once.
 */
using System.Collections.Generic;
using System.Collections;
using System;

internal sealed class SingleItemList2<T0> : IEnumerable, ICollection, IList, IEnumerable<T0>, IReadOnlyCollection<T0>, IReadOnlyList<T0>, ICollection<T0>, IList<T0>
{
	private sealed class SingleItemEnumerator : IDisposable, IEnumerator, IEnumerator<T0>
	{
		private readonly T0 _item;

		/// <summary>
		/// Set by the first MoveNext so a second call returns false; Reset clears it so the item
		/// can be yielded again.
		/// </summary>
		private bool _moved;

		/// <summary>
		/// Returns the item whether or not MoveNext has run, including after enumeration has ended.
		/// </summary>
		object IEnumerator.Current
		{
			get
			{
				return _item;
			}
		}

		T0 IEnumerator<T0>.Current
		{
			get
			{
				return _item;
			}
		}

		public SingleItemEnumerator(T0 item)
		{
			_item = item;
		}

		bool IEnumerator.MoveNext()
		{
			if (!_moved)
			{
				_moved = true;
				return true;
			}
			return false;
		}

		void IEnumerator.Reset()
		{
			_moved = false;
		}

		void IDisposable.Dispose()
		{
		}
	}

	private readonly T0 _item;

	object ICollection.SyncRoot => this;

	bool ICollection.IsSynchronized => false;

	object? IList.this[int index]
	{
		get
		{
			// Any index other than 0, negatives included, throws IndexOutOfRangeException.
			if (index != 0)
			{
				throw new IndexOutOfRangeException();
			}
			return _item;
		}
		set
		{
			throw new NotSupportedException();
		}
	}

	bool IList.IsFixedSize => true;

	bool IList.IsReadOnly => true;

	int ICollection.Count => 1;

	int IReadOnlyCollection<T0>.Count => 1;

	T0 IReadOnlyList<T0>.this[int index]
	{
		get
		{
			if (index != 0)
			{
				throw new IndexOutOfRangeException();
			}
			return _item;
		}
	}

	int ICollection<T0>.Count => 1;

	bool ICollection<T0>.IsReadOnly => true;

	T0 IList<T0>.this[int index]
	{
		get
		{
			if (index != 0)
			{
				throw new IndexOutOfRangeException();
			}
			return _item;
		}
		set
		{
			throw new NotSupportedException();
		}
	}

	public SingleItemList2(T0 item)
	{
		_item = item;
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return new SingleItemEnumerator(_item);
	}

	void ICollection.CopyTo(Array array, int index)
	{
		// Writes only at index; Array.SetValue throws if index is outside the array or the item
		// does not fit its element type.
		array.SetValue(_item, index);
	}

	int IList.Add(object? value)
	{
		throw new NotSupportedException();
	}

	void IList.Clear()
	{
		throw new NotSupportedException();
	}

	bool IList.Contains(object? value)
	{
		// The argument is cast to T0 before comparing, so a value of another type throws
		// InvalidCastException instead of returning false.
		return EqualityComparer<T0>.Default.Equals(_item, (T0)value);
	}

	int IList.IndexOf(object? value)
	{
		if (!EqualityComparer<T0>.Default.Equals(_item, (T0)value))
		{
			return -1;
		}
		return 0;
	}

	void IList.Insert(int index, object? value)
	{
		throw new NotSupportedException();
	}

	void IList.Remove(object? value)
	{
		throw new NotSupportedException();
	}

	void IList.RemoveAt(int index)
	{
		throw new NotSupportedException();
	}

	IEnumerator<T0> IEnumerable<T0>.GetEnumerator()
	{
		return new SingleItemEnumerator(_item);
	}

	void ICollection<T0>.Add(T0 item)
	{
		throw new NotSupportedException();
	}

	void ICollection<T0>.Clear()
	{
		throw new NotSupportedException();
	}

	bool ICollection<T0>.Contains(T0 item)
	{
		return EqualityComparer<T0>.Default.Equals(_item, item);
	}

	void ICollection<T0>.CopyTo(T0[] array, int arrayIndex)
	{
		// Writes the one element at arrayIndex; the array's own bounds check throws if arrayIndex
		// is out of range.
		array[arrayIndex] = _item;
	}

	bool ICollection<T0>.Remove(T0 item)
	{
		throw new NotSupportedException();
	}

	int IList<T0>.IndexOf(T0 item)
	{
		if (!EqualityComparer<T0>.Default.Equals(_item, item))
		{
			return -1;
		}
		return 0;
	}

	void IList<T0>.Insert(int index, T0 item)
	{
		throw new NotSupportedException();
	}

	void IList<T0>.RemoveAt(int index)
	{
		throw new NotSupportedException();
	}
}
