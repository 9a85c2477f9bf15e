/*
 * Keeps the first baseCount log events and filters later ones against threshold, optionally
 * capping the total at maxCount; every add and reset runs under object_0. Below, an event
 * "matches" when EditorUtilities.smethod_2811 holds for its method_4() and the threshold. With
 * trailCount above zero, each add first examines the entry trailCount back from the end and may
 * remove it. With trailCount zero, matching events are kept only within contextCount events after
 * a non-matching one, and the rest go to the rolling list_0, which is flushed ahead of the next
 * non-matching event.
 */
using System;
using System.Collections.Generic;
using App.Markers;
using Matching;
using ns36;
using ns37;

namespace App.Buffers
{
	internal sealed partial class BoundedList : ItemList
	{
		public BoundedList(int baseCount, Class889 threshold, int contextCount, int trailCount, int maxCount)
		{
			this.object_0 = new object();
			// maxCount must leave room for baseCount plus trailCount. With 100 and 20, a maxCount
			// of 110 throws, while 0 or below means no cap.
			bool flag = maxCount > 0 && maxCount < baseCount + trailCount;
			if (flag)
			{
				throw new ArgumentException();
			}
			this.int_0 = baseCount;
			this.class889_2 = threshold;
			this.int_1 = contextCount;
			this.int_2 = trailCount;
			this.int_3 = maxCount;
			// The rolling buffer exists only when trailCount is zero and contextCount is positive;
			// otherwise list_0 stays null, and AddItem checks for that.
			bool flag2 = trailCount == 0 && contextCount > 0;
			if (flag2)
			{
				this.list_0 = new List<LogEvent>(contextCount);
			}
		}

		/// <summary>
		/// Clears both countdowns under the same lock as AddItem, so a reset and an add do not
		/// interleave.
		/// </summary>
		public override void Reset()
		{
			lock (this.object_0)
			{
				base.Reset();
				this.int_4 = 0;
				this.int_5 = 0;
			}
		}

		protected override void AddItem(LogEvent logEvent)
		{
			lock (this.object_0)
			{
				// Until baseCount plus trailCount entries exist, every event is added unfiltered.
				bool flag2 = base.Count < this.int_0 + this.int_2;
				if (flag2)
				{
					base.AddItem(logEvent);
				}
				else
				{
					bool flag3 = this.int_2 > 0;
					if (flag3)
					{
						// Example with trailCount 3 and contextCount 2 at Count 10: entry 7 is
						// examined. If it matches and int_4 is 0, entries 8 and 9 are tested with
						// smethod_2051, and entry 7 goes to __n527d4ade1dc3b642ec0a1699 only if
						// neither passes. The scan runs before the new event is added.
						bool flag4 = EditorUtilities.smethod_2811(this[base.Count - this.int_2].method_4(), this.class889_2);
						if (flag4)
						{
							bool flag5 = this.int_4 == 0;
							if (flag5)
							{
								bool flag6 = false;
								for (int num = 1; num <= this.int_1; num++)
								{
									// Stops at the end of the list, so at most trailCount - 1
									// later entries are tested.
									if (base.Count == base.Count - this.int_2 + num)
									{
										break;
									}
									if (EditorUtilities.smethod_2051(this[base.Count - this.int_2 + num].method_4(), this.class889_2))
									{
										flag6 = true;
										break;
									}
								}
								bool flag7 = !flag6;
								if (flag7)
								{
									this.__n527d4ade1dc3b642ec0a1699(base.Count - this.int_2);
								}
							}
							else
							{
								this.int_4--;
							}
						}
						else
						{
							// A non-matching entry restarts the countdown, so the next
							// contextCount matching entries examined are left in place.
							this.int_4 = this.int_1;
						}
					}
					else
					{
						// Example with contextCount 2: after a non-matching event int_5 is 2, so
						// the next two matching events are added. A third matching event goes to
						// list_0, which holds only the latest 2; if list_0 is null, that event is
						// dropped.
						bool flag8 = EditorUtilities.smethod_2811(logEvent.method_4(), this.class889_2);
						if (flag8)
						{
							bool flag9 = this.int_5 == 0;
							if (flag9)
							{
								bool flag10 = this.list_0 != null;
								if (flag10)
								{
									bool flag11 = this.list_0.Count >= this.int_1;
									if (flag11)
									{
										this.list_0.RemoveAt(0);
									}
									this.list_0.Add(logEvent);
								}
								// The event is not added here, so the maxCount trim below is
								// skipped as well.
								return;
							}
							this.int_5--;
						}
						else
						{
							bool flag12 = this.list_0 != null && this.list_0.Count > 0;
							if (flag12)
							{
								// Buffered events go in before the non-matching event that
								// releases them, which keeps arrival order.
								foreach (LogEvent pending in this.list_0)
								{
									base.AddItem(pending);
								}
								this.list_0.Clear();
							}
							this.int_5 = this.int_1;
						}
					}
					base.AddItem(logEvent);
					// When the limit is passed, the excess is cut while the first baseCount
					// entries stay in place; 0 or below means no limit.
					bool flag13 = this.int_3 > 0 && base.Count > this.int_3;
					if (flag13)
					{
						int keep = this.int_0;
						// Example: maxCount 500 with Count 501 removes 1 entry.
						int num2 = base.Count - this.int_3;
						EditorUtilities.smethod_2627(keep, num2, this);
					}
				}
			}
		}
	}
}
