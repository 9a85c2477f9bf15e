/*
 * Base for an operation that starts through Begin and may then wait for host events before it
 * finishes. ExecuteWithToken validates first, subscribes host and session handlers when the active
 * count is nonzero, and then calls Begin. With a zero count it completes at once; otherwise it
 * blocks on a ManualResetEventSlim until a subclass calls Finish, the wait times out, or the token
 * is cancelled. The handlers forward to the virtual hooks only while the result status is still
 * None. Each call replaces the result envelope.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Microsoft.Extensions.Logging;

abstract class PendingOperation<T0> : TimeSource
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private AppService _HostContext;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ILogger _Logger;

	private int _ActiveCount;

	protected Envelope<T0> result;

	protected abstract bool Begin();

	public float Timeout = -1f;

	private readonly ManualResetEventSlim _Signal = new ManualResetEventSlim(initialState: false);

	public AppService GetHostContext()
	{
		return _HostContext;
	}

	public void SetHostContext(AppService hostContext)
	{
		_HostContext = hostContext;
	}

	public ILogger GetLogger()
	{
		return _Logger;
	}

	public void SetLogger(ILogger logger)
	{
		_Logger = logger;
	}

	public int GetActiveCount()
	{
		// A positive count gets TimeSource.GetTolerance() added; 0 and -1 pass unchanged, and -1
		// makes the later Wait infinite.
		if (_ActiveCount > 0)
		{
			return _ActiveCount + TimeSource.GetTolerance();
		}
		return _ActiveCount;
	}

	public void SetActiveCount(int activeCount)
	{
		_ActiveCount = activeCount;
	}

	public Envelope<T0> Execute()
	{
		return ExecuteWithToken(CancellationToken.None);
	}

	public Envelope<T0> ExecuteWithToken(CancellationToken cancellationToken)
	{
		result = new Envelope<T0>();
		if (!Validate())
		{
			GetLogger()?.LogWarning(LogText.Get(577466139));
			result.Status = ActionKind.Failed;
			return result;
		}
		if (cancellationToken.IsCancellationRequested)
		{
			GetLogger()?.LogWarning(LogText.Get(867009261));
			result.Status = ActionKind.Cancelled;
			return result;
		}
		if (GetActiveCount() != 0)
		{
			((EventBus)GetHostContext()).AddHandler(HandleHostEvent);
			GetHostContext().AddStateHandler(HandleSessionEvent);
			_Signal.Reset();
		}
		if (!Begin())
		{
			// Detaches the handlers attached above, because this run stops here.
			if (GetActiveCount() != 0)
			{
				((EventBus)GetHostContext()).RemoveHandler(HandleHostEvent);
				GetHostContext().RemoveStateHandler(HandleSessionEvent);
			}
			GetLogger()?.LogWarning(LogText.Get(1984711698));
			result.Status = ActionKind.Failed;
			return result;
		}
		// With a zero count no handlers were attached, so no wait or detach is needed.
		if (GetActiveCount() == 0)
		{
			OnFinished();
			result.Status = ActionKind.Completed;
			return result;
		}
		bool timedOut;
		try
		{
			// Wait returns false on timeout; a cancellation throws, and the token check below
			// handles it.
			timedOut = !_Signal.Wait(GetActiveCount(), cancellationToken);
		}
		catch (OperationCanceledException)
		{
			timedOut = false;
		}
		((EventBus)GetHostContext()).RemoveHandler(HandleHostEvent);
		GetHostContext().RemoveStateHandler(HandleSessionEvent);
		if (cancellationToken.IsCancellationRequested)
		{
			GetLogger()?.LogWarning(LogText.Get(1759417055));
			OnFinished();
			result.Status = ActionKind.Cancelled;
			return result;
		}
		if (timedOut)
		{
			// The warning appends the wait value that ran out.
			if (GetActiveCount() != 0)
			{
				GetLogger()?.LogWarning(LogText.Get(1400985256) + GetActiveCount().ToString());
			}
			OnFinished();
			result.Status = ActionKind.TimedOut;
			return result;
		}
		// Reached when Finish set the signal, after it had already stored the status and run
		// OnFinished.
		return result;
	}

	public void Cancel()
	{
		Finish(ActionKind.Cancelled);
	}

	private void HandleHostEvent(EventBus sender, ChangeInfo change)
	{
		// Once a status is set, later events are ignored.
		if (result.Status != ActionKind.None)
		{
			return;
		}
		OnHostEvent(sender, change);
	}

	private void HandleSessionEvent(AppService sender, ConnectionState state)
	{
		if (result.Status != ActionKind.None)
		{
			return;
		}
		OnSessionEvent(sender, state);
	}

	protected virtual bool Validate()
	{
		if (GetHostContext() == null)
		{
			throw new Exception(LogText.Get(454398088));
		}
		// -1 is the lowest accepted value.
		if (GetActiveCount() < -1)
		{
			throw new Exception(LogText.Get(1057604503));
		}
		return true;
	}

	protected virtual void OnHostEvent(EventBus sender, ChangeInfo change)
	{
	}

	protected virtual void OnSessionEvent(AppService sender, ConnectionState state)
	{
	}

	protected void Finish(ActionKind status)
	{
		result.Status = status;
		// The status is stored before Set releases the wait in ExecuteWithToken.
		_Signal.Set();
		OnFinished();
	}

	protected virtual void OnFinished()
	{
	}
}
