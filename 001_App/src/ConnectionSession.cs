/*
 * Declares a session built on ServiceClientBase that keeps change and response callbacks. It also
 * tracks one pending parameter set per packet source, and the constructor hands everything to the
 * base.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

internal sealed class ConnectionSession : ServiceClientBase, EventBus, ContentModel, IResponseSink
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Action<EventBus, ChangeInfo> changed;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Action<IResponseSink, int, BaseCommand> responseReceived;

	internal readonly Dictionary<PacketSource, ParameterSet2> pendingRequests = new Dictionary<PacketSource, ParameterSet2>();

	public ConnectionSession(ConnectionOptions2 options, string name, IDetailedLogger logger)
		: base(options, name, logger)
	{
	}
}
