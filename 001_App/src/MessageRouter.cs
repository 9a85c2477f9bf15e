/*
 * An IEventHandler that keeps an optional logger, an enabled flag, the list of subscribed event
 * kinds, and an int-keyed map to each RouteEntry paired with its EventKind.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;

internal sealed class MessageRouter : IEventHandler
{
	private readonly global::Microsoft.Extensions.Logging.ILogger logger;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool enabled;

	private RouterState state;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Action<IEventHandler, EventKind, TimedValue> eventReceived;

	private readonly List<EventKind> subscribedKinds = new List<EventKind>();

	private readonly Dictionary<int, Tuple<RouteEntry, EventKind>> routes = new Dictionary<int, Tuple<RouteEntry, EventKind>>();

	public MessageRouter()
	{
	}

	public MessageRouter(global::Microsoft.Extensions.Logging.ILogger logger)
	{
		// The parameterless constructor leaves this field null.
		this.logger = logger;
	}

	[Serializable]
	private sealed class LookupTables
	{
		/// <summary>
		/// These static delegates stay null until assigned. Instance is one shared object, created
		/// when the nested class is first used.
		/// </summary>
		public static Func<int, string> NameLookup;

		public static Func<int, string> CodeLookup;

		public static Func<int, string> DescriptionLookup;

		public static Func<int, string> LabelLookup;

		public static readonly MessageRouter.LookupTables Instance = new MessageRouter.LookupTables();
	}
}
