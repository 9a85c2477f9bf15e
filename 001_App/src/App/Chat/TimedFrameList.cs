/*
 * Buffers frames under syncRoot from each list change's start to its end. After each non-clearing
 * add while not paused, it flushes pending data and starts a one-shot timer that flushes again
 * while the first item's flags are above zero and data remain. TakeBytes cuts a prefix off the
 * buffered bytes.
 */
using System;
using System.Threading;
using Compression;
using Frames;
using Metrics;
using Protocol;
using Toggles;
namespace App.Chat
{
	internal sealed partial class TimedFrameList : FrameList
	{
		public void AddHandler(Action<IFrameItem> handler)
		{
			Action<IFrameItem> current = frameHandler;
			Action<IFrameItem> previous;
			do
			{
				previous = current;
				Action<IFrameItem> combined = (Action<IFrameItem>)Delegate.Combine(previous, handler);
				// Publishes the combined delegate only if no other thread replaced frameHandler
				// since it was read; otherwise the loop retries with the newer value, so no
				// handler is lost.
				current = Interlocked.CompareExchange(ref frameHandler, combined, previous);
			}
			while ((object)current != (object)previous);
		}
		public TimedFrameList(ILogger logger)
		{
			syncRoot = new object();
			flushDelay = 100;
			timeout = 5000;
			this.logger = logger;
		}
		protected override void NotifyChanging(bool clearing)
		{
			// Entered here and left in NotifyChanged, so the lock spans the base list's whole add
			// or clear.
			SignalDispatcher.Enter(syncRoot);
			base.NotifyChanging(clearing);
		}
		protected override void NotifyChanged(bool clearing)
		{
			if (!clearing && !paused)
			{
				FlushPending();
				if (timer == null)
				{
					// Period -1 makes the timer fire once, 10 ms later; OnTimer and later adds
					// reschedule it with the same values rather than creating a new timer.
					timer = new Timer(OnTimer, null, 10, -1);
				}
				else if (Flags > 0 && Data.Length != 0)
				{
					TimerControl.Change(timer, 10, -1);
				}
			}
			// A clear while paused ends the pause and logs it.
			if (clearing && paused)
			{
				paused = false;
				if (logger != null)
				{
					logger.Log(AddressCodec.GetString(1392309314));
				}
			}
			SignalDispatcher.Exit(syncRoot);
			base.NotifyChanged(clearing);
		}
		private void OnTimer(object state)
		{
			SignalDispatcher.Enter(syncRoot);
			try
			{
				if (!paused)
				{
					FlushPending();
					if (Flags > 0 && Data.Length != 0)
					{
						TimerControl.Change(timer, 10, -1);
					}
				}
			}
			finally
			{
				SignalDispatcher.Exit(syncRoot);
			}
		}
		private byte[] TakeBytes(int count)
		{
			SignalDispatcher.Enter(syncRoot);
			try
			{
				byte[] array = new byte[count];
				ArrayCopier.Copy(Data, 0, array, 0, count);
				if (count < Data.Length)
				{
					CompactValue mode = Mode;
					byte[] rest = new byte[Data.Length - count];
					ArrayCopier.Copy(Data, count, rest, 0, rest.Length);
					FlagSet flags = Flags;
					// Mode and flags are read before Clear because an empty list reports defaults.
					// With 10 buffered bytes and count 4, the caller gets 4 bytes and the list
					// keeps one 6-byte entry.
					Clear();
					Add(new FrameEntry(mode, rest, flags));
				}
				else
				{
					Clear();
				}
				return array;
			}
			finally
			{
				SignalDispatcher.Exit(syncRoot);
			}
		}
	}
}
