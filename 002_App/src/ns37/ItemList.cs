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
			return this.innerList.__n3fba4ec513ae520ead603325();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.__n4bc97e29263534c87a04c370();
		}

		/// <summary>
		/// latestStamp moves only when smethod_1534 accepts the new stamp, so adding an older event
		/// leaves it where it was.
		/// </summary>
		public void Add(LogEvent item)
		{
			this.innerList.Add(item);
			bool flag = EditorUtilities.smethod_1534(this.latestStamp, item.method_4());
			if (flag)
			{
				this.latestStamp = item.method_4();
			}
		}

		/// <summary>
		/// The stamp returns to its initial value, so that the next Add starts a fresh comparison.
		/// </summary>
		void ICollection<LogEvent>.Clear()
		{
			this.innerList.__n55b1d2322a22ed9a4d76c9be();
			this.latestStamp = Class889.class889_0;
		}

		bool ICollection<LogEvent>.Contains(LogEvent item)
		{
			return this.innerList.__nb52944b8a3bab90d8c245b38(item);
		}

		void ICollection<LogEvent>.CopyTo(LogEvent[] array, int arrayIndex)
		{
			this.innerList.__nd5481b93819f083be49b01b9(array, arrayIndex);
		}

		bool ICollection<LogEvent>.Remove(LogEvent item)
		{
			return this.innerList.__n9aa9229f2367cb1507d14a35(item);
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
				return this.innerList.IsReadOnly;
			}
		}

		int IList<LogEvent>.IndexOf(LogEvent item)
		{
			return this.innerList.__n574e47e0dbeaac2deba47624(item);
		}

		void IList<LogEvent>.Insert(int index, LogEvent item)
		{
			this.innerList.__n514dce76b34191ad2ee3afab(index, item);
		}

		void IList<LogEvent>.RemoveAt(int index)
		{
			this.innerList.__nc166e262aa8e464aeb8d9dca(index);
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

		/// <summary>
		/// Routes the base-class add through Add, so that the stamp stays tracked; subclasses
		/// override this to filter events.
		/// </summary>
		protected override void AddItem(LogEvent logEvent)
		{
			this.Add(logEvent);
		}

		public ItemList()
		{
			this.innerList = new Class1009<LogEvent>();
			this.latestStamp = Class889.class889_0;
		}
	}
}
