/*
 * Collects the packets that answer a commit and decides when the batch is finished. TryCommit
 * sends a request, clears the received ids and may arm a one-shot timer. Incoming packets are
 * filtered by IsRelevant, then TrackItem stores one ValueHolder per id and AddPending records the
 * id. The batch is ended through edfp, either by AddPending (in state 1 on the first item, in
 * state 2 once every target has arrived) or by OnTimer when the delay runs out. Because the timer
 * callback runs on a thread-pool thread, received and every timer change are guarded by syncRoot.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;

internal abstract class BatchCommitter<T> : HandlerBase3<Dictionary<TaggedId, ValueHolder<T>>>
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ConnectionMode2 state;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IList<TaggedId> targets;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int delayMs;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private TaggedId current;

	/// <summary>
	/// When true, TryCommit passes the current id even in state 2, and ValidateConfiguration also
	/// applies its current-id check.
	/// </summary>
	public bool ForceFlush;

	/// <summary>
	/// Ids seen since the last commit, kept free of duplicates, read and written only under
	/// syncRoot, and emptied by each TryCommit.
	/// </summary>
	private readonly Collection<TaggedId> received = new Collection<TaggedId>();

	private readonly object syncRoot = new object();

	private readonly Timer timer;

	protected BatchCommitter(byte id)
		: base(id)
	{
		// A due time of -1 keeps the timer disabled until TryCommit or the flush hook gives it
		// one, and a period of 0 keeps it from repeating.
		timer = new Timer(OnTimer, null, -1, 0);
	}

	public ConnectionMode2 GetState()
	{
		return state;
	}

	public void SetState(ConnectionMode2 value)
	{
		state = value;
	}

	public IList<TaggedId> GetTargets()
	{
		return targets;
	}

	public void SetTargets(IList<TaggedId> value)
	{
		targets = value;
	}

	public int GetDelayMs()
	{
		return delayMs;
	}

	public void SetDelayMs(int value)
	{
		delayMs = value;
	}

	public TaggedId GetCurrent()
	{
		return current;
	}

	public void SetCurrent(TaggedId value)
	{
		current = value;
	}

	/// <summary>
	/// Rejects state 0 and checks delayMs against edfi() and bdtv(). If edfi() is 500, a delay of
	/// 500 fails because edfi() must be strictly larger. If bdtv() is 200, a delay of 300 fails
	/// because bdtv() may not be smaller than the delay. On success edfc.bkrj is replaced with an
	/// empty dictionary, so tracking starts fresh.
	/// </summary>
	protected override bool ValidateConfiguration()
	{
		if (GetState() == (ConnectionMode2)0)
		{
			throw new Exception(EncodingTablesAP.frzy(1832229212));
		}
		if (edfi() > 0 && !(edfi() > GetDelayMs()))
		{
			throw new Exception(EncodingTablesAP.frzy(1494112582));
		}
		if (bdtv() > 0 && bdtv() < GetDelayMs())
		{
			throw new Exception(EncodingTablesAP.frzy(1092970977));
		}
		if ((GetState() == (ConnectionMode2)1 || ForceFlush) && (GetCurrent() == 0 && GetCurrent() == (Category)(byte)0))
		{
			throw new Exception(EncodingTablesAP.frzy(1566876595));
		}
		edfc.bkrj = new Dictionary<TaggedId, ValueHolder<T>>();
		return base.ValidateConfiguration();
	}

	protected sealed override bool TryCommit()
	{
		Packet3 packet = null;
		byte[] array = BufferUtil.egtq(new byte[][] { new byte[] { bdtl }, bdtx() });
		// State 2 without ForceFlush uses the call that takes no current id; every other case also
		// passes GetCurrent().
		if (GetState() == (ConnectionMode2)2 && !ForceFlush)
		{
			if (!bdtt().__n0bc67e88ba715f839ae27cb0(bdtn, array, out packet))
			{
				Microsoft.Extensions.Logging.ILogger iLogger = edfg();
				if (iLogger != null)
				{
					Microsoft.Extensions.Logging.LoggerExtensions.LogWarning(iLogger, EncodingTablesAP.frzy(697829871));
				}
				return false;
			}
		}
		else if (!bdtt().__n0bc67e88ba715f839ae27cb0(bdtn, GetCurrent(), array, out packet))
		{
			Microsoft.Extensions.Logging.ILogger iLogger2 = edfg();
			if (iLogger2 != null)
			{
				Microsoft.Extensions.Logging.LoggerExtensions.LogWarning(iLogger2, EncodingTablesAP.frzy(1074736281));
			}
			return false;
		}
		// A call that reports success can still produce no packet, and this is treated as a failed
		// commit.
		if (packet == null)
		{
			return false;
		}
		// Emptied before the send is recorded, so ids from an earlier batch never count toward
		// this one.
		received.Clear();
		edfc.acta.Add(packet);
		edfe().__nd761ac2d1c48f80e90fb1322(packet, edfa);
		// The timer is armed only in this exact case; in other cases completion depends on
		// AddPending or on the flush hook.
		if (edfi() != 0 && bdtv() == 0 && GetState() == (ConnectionMode2)2 && GetDelayMs() > 0)
		{
			timer.Change(GetDelayMs(), 0);
		}
		return base.TryCommit();
	}

	/// <summary>
	/// Forces an early deadline check: a due time of 0 runs OnTimer at once, but only in state 2
	/// with a positive delay.
	/// </summary>
	protected sealed override void __n9ffba383224dfebc480c5052()
	{
		if (GetState() == (ConnectionMode2)2 && GetDelayMs() > 0)
		{
			lock (syncRoot)
			{
				timer.Change(0, 0);
			}
		}
	}

	/// <summary>
	/// Returns true when the target list is null or empty; otherwise each target must appear in
	/// received. Both callers hold syncRoot while it reads the list.
	/// </summary>
	private bool AllTargetsReceived()
	{
		if (GetTargets() == null || GetTargets().Count == 0)
		{
			return true;
		}
		foreach (TaggedId target in GetTargets())
		{
			bool found = false;
			foreach (TaggedId item in received)
			{
				if (target == item)
				{
					found = true;
				}
			}
			if (!found)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The deadline is bdtz() plus delayMs. Once fwai() has reached it, the method writes a debug
	/// log for the case, then ends with Succeeded if any id arrived and TimedOut if none did.
	/// Otherwise it re-arms for the remaining time: with bdtz() at t, a delay of 500 and fwai() at
	/// t+300 ms, the new due time is 200 ms.
	/// </summary>
	private void OnTimer(object timerState)
	{
		DateTime dateTime = default(DateTime);
		object obj = syncRoot;
		bool lockTaken = false;
		try
		{
			Monitor.Enter(obj, ref lockTaken);
			DateTime now = bdtz();
			dateTime = now;
			if (dateTime.AddMilliseconds(GetDelayMs()) <= TimerResolution.fwai())
			{
				if (GetTargets() == null || GetTargets().Count == 0)
				{
					if (received.Count == 0)
					{
						Microsoft.Extensions.Logging.ILogger iLogger = edfg();
						if (iLogger != null)
						{
							Microsoft.Extensions.Logging.LoggerExtensions.LogDebug(iLogger, EncodingTablesAP.frzy(417325520));
						}
					}
				}
				else if (AllTargetsReceived())
				{
					Microsoft.Extensions.Logging.ILogger iLogger2 = edfg();
					if (iLogger2 != null)
					{
						Microsoft.Extensions.Logging.LoggerExtensions.LogDebug(iLogger2, EncodingTablesAP.frzy(166008894));
					}
				}
				else
				{
					Microsoft.Extensions.Logging.ILogger iLogger3 = edfg();
					if (iLogger3 != null)
					{
						Microsoft.Extensions.Logging.LoggerExtensions.LogDebug(iLogger3, EncodingTablesAP.frzy(2066743944));
					}
				}
				if (received.Count > 0)
				{
					edfp(eem.Succeeded);
				}
				else
				{
					Microsoft.Extensions.Logging.ILogger iLogger4 = edfg();
					if (iLogger4 != null)
					{
						Microsoft.Extensions.Logging.LoggerExtensions.LogDebug(iLogger4, EncodingTablesAP.frzy(976204020));
					}
					edfp(eem.TimedOut);
				}
				return;
			}
			dateTime = bdtz();
			TimeSpan timeSpan = dateTime.AddMilliseconds(GetDelayMs()) - TimerResolution.fwai();
			double totalMilliseconds = timeSpan.TotalMilliseconds;
			// The cast drops fractional milliseconds, and Math.Max keeps the due time from going
			// negative.
			timer.Change(Math.Max(0, (int)totalMilliseconds), 0);
		}
		finally
		{
			if (lockTaken)
			{
				Monitor.Exit(obj);
			}
		}
	}

	/// <summary>
	/// In state 2 a non-empty target list admits only the listed ids, and an empty or null list
	/// admits everything. In state 1 an OptionDescriptor of kind 3 admits everything; otherwise the
	/// id must equal the current id or pass brvm against it. Any other state admits everything.
	/// </summary>
	private bool IsRelevant(TaggedId id)
	{
		if (GetState() == (ConnectionMode2)2)
		{
			if (GetTargets() != null && GetTargets().Count > 0)
			{
				foreach (TaggedId item in GetTargets())
				{
					if (id == item)
					{
						return true;
					}
				}
				return false;
			}
		}
		else if (GetState() == (ConnectionMode2)1)
		{
			OptionDescriptor descriptor = bdtt() as OptionDescriptor;
			if (descriptor != null && descriptor.Kind == (OptionDescriptor.OptionKind)3)
			{
				return true;
			}
			if (id != GetCurrent() && !id.brvm(GetCurrent()))
			{
				return false;
			}
		}
		return true;
	}

	protected sealed override void OnMessage(ByteSource2 source, IContextHolder context)
	{
		// A relevant DataPacket that passes the gafd check resets the handler before the base
		// class sees the message.
		if (BufferFormatter.gafd(context.__n7af00b316a52f87babcd3f3f()) && (object)context is DataPacket dataPacket && IsRelevant(dataPacket.__na6483f706989a60ad19be48b()))
		{
			OnReset();
		}
		base.OnMessage(source, context);
	}

	protected sealed override bool __nede815657b90c6ebba149608(Packet3 packet)
	{
		// Uses the same relevance rule that OnMessage applies.
		return IsRelevant(packet.__na6483f706989a60ad19be48b());
	}

	protected sealed override void TrackItem(Packet3 packet)
	{
		// A duplicate id keeps its first ValueHolder and only logs a warning.
		if (!edfc.bkrj.ContainsKey(packet.__na6483f706989a60ad19be48b()))
		{
			if (BufferFormatter.gafd(bdtt().gbuh()))
			{
				// The handle comes from element 2 of the id when gafd holds; otherwise it comes
				// from the last element, for example index 3 of a four-element id.
				edfc.bkrj.Add(packet.__na6483f706989a60ad19be48b(), new ValueHolder<T>((Handle)packet.__na6483f706989a60ad19be48b()[2]));
			}
			else
			{
				edfc.bkrj.Add(packet.__na6483f706989a60ad19be48b(), new ValueHolder<T>((Handle)packet.__na6483f706989a60ad19be48b()[packet.__na6483f706989a60ad19be48b().Length - 1]));
			}
		}
		else
		{
			Microsoft.Extensions.Logging.ILogger iLogger = edfg();
			if (iLogger != null)
			{
				Microsoft.Extensions.Logging.LoggerExtensions.LogWarning(iLogger, EncodingTablesAP.frzy(1224920482));
			}
		}
		// Runs for duplicates as well; AddPending ignores ids already in received.
		AddPending(packet.__na6483f706989a60ad19be48b());
	}

	protected sealed override void OnReset()
	{
		base.OnReset();
	}

	/// <summary>
	/// In state 2 with targets, success waits until every target has been received. In state 1 the
	/// first item ends the batch. State 2 without targets never ends here and relies on OnTimer.
	/// </summary>
	protected void AddPending(TaggedId id)
	{
		object obj = syncRoot;
		bool lockTaken = false;
		try
		{
			Monitor.Enter(obj, ref lockTaken);
			if (!received.Contains(id))
			{
				received.Add(id);
			}
			if (GetState() == (ConnectionMode2)2 && GetTargets() != null && GetTargets().Count > 0 && AllTargetsReceived())
			{
				this.edfp(eem.Succeeded);
			}
			if (GetState() == (ConnectionMode2)1)
			{
				this.edfp(eem.Succeeded);
			}
		}
		finally
		{
			if (lockTaken)
			{
				Monitor.Exit(obj);
			}
		}
	}

	protected sealed override void ReleaseTimer()
	{
		object obj = syncRoot;
		bool lockTaken = false;
		try
		{
			Monitor.Enter(obj, ref lockTaken);
			// Holding syncRoot orders this change against the re-arm in OnTimer.
			timer.Change(-1, 0);
		}
		finally
		{
			if (lockTaken)
			{
				Monitor.Exit(obj);
			}
		}
		base.ReleaseTimer();
	}
}
