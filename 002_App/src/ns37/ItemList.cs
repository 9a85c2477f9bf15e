/*
 * Wraps a List of LogEvent and tracks latestStamp, the level chosen by IsHigherLevel over events
 * added through Add. Most IList members are explicit implementations forwarding to innerList.
 * Insert, the indexer setter and the removals change contents without touching latestStamp.
 * AddItem routes the base class's additions through Add, so subclasses calling base.AddItem get
 * the same tracking.
 */
using System.Collections;
using System.Collections.Generic;
using App.Markers;
using ns60;
using ns36;
using ns58;

namespace ns37
{
	internal partial class ItemList : Class890, IList<LogEvent>, ICollection<LogEvent>, IEnumerable<LogEvent>, IEnumerable
	{
		IEnumerator<LogEvent> IEnumerable<LogEvent>.GetEnumerator()
		{
			return this.innerList.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.innerList.GetEnumerator();
		}

		/// <summary>
		/// latestStamp moves only when IsHigherLevel accepts the new stamp, so adding an older event
		/// leaves it where it was.
		/// </summary>
		public void Add(LogEvent item)
		{
			this.innerList.Add(item);
			bool flag = EditorUtilities.IsHigherLevel(this.latestStamp, item.GetLevel());
			if (flag)
			{
				this.latestStamp = item.GetLevel();
			}
		}

		void ICollection<LogEvent>.Clear()
		{
			this.innerList.Clear();
			// Resets to Class889.all, the value the constructor starts with, so a cleared list
			// tracks levels as if new.
			this.latestStamp = Class889.all;
		}

		bool ICollection<LogEvent>.Contains(LogEvent item)
		{
			return this.innerList.Contains(item);
		}

		void ICollection<LogEvent>.CopyTo(LogEvent[] array, int arrayIndex)
		{
			this.innerList.CopyTo(array, arrayIndex);
		}

		bool ICollection<LogEvent>.Remove(LogEvent item)
		{
			return this.innerList.Remove(item);
		}

		int ICollection<LogEvent>.Count
		{
			get
			{
				return this.innerList.Count;
			}
		}

		bool ICollection<LogEvent>.IsReadOnly
		{
			get
			{
				// A List is writable, so this reports false.
				return ((ICollection<LogEvent>)this.innerList).IsReadOnly;
			}
		}

		int IList<LogEvent>.IndexOf(LogEvent item)
		{
			return this.innerList.IndexOf(item);
		}

		void IList<LogEvent>.Insert(int index, LogEvent item)
		{
			this.innerList.Insert(index, item);
		}

		void IList<LogEvent>.RemoveAt(int index)
		{
			this.innerList.RemoveAt(index);
		}

		LogEvent IList<LogEvent>.this[int index]
		{
			get
			{
				return this.innerList[index];
			}
			set
			{
				this.innerList[index] = value;
			}
		}

		protected override void AddItem(LogEvent logEvent)
		{
			this.Add(logEvent);
		}

		public ItemList()
		{
			this.innerList = new List<LogEvent>();
			this.latestStamp = Class889.all;
		}
	}
}
