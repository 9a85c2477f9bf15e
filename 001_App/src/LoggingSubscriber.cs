/*
 * Keeps an optional logger and three lists of subscriptions: one for request items, one for
 * batches and one for timestamped job definitions. Each entry records a target, an event kind, a
 * payload and a once flag. A flag marks whether an event is being raised, and a callback field
 * takes the handler, the event kind and a timed value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Extensions.Logging;

internal sealed class LoggingSubscriber : IEventHandler
{
    private readonly ILogger logger;

    private readonly List<Subscription<RequestItem>> requestSubscriptions = new List<Subscription<RequestItem>>();

    private readonly List<Subscription<Batch>> batchSubscriptions = new List<Subscription<Batch>>();

    /// <summary>
    /// Each payload pairs a timestamp with the job definition it belongs to.
    /// </summary>
    private readonly List<Subscription<System.Tuple<Timestamp, JobDefinition>>> jobSubscriptions = new List<Subscription<System.Tuple<Timestamp, JobDefinition>>>();

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isRaising;

    private RecordStore store;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Action<IEventHandler, EventKind, TimedValue> eventRaised;

    /// <summary>
    /// With this constructor the logger stays null.
    /// </summary>
    public LoggingSubscriber()
    {
    }

    public LoggingSubscriber(ILogger logger)
    {
        this.logger = logger;
    }

    private sealed class StateHolder
    {
        public JobDefinition state;
    }

    private sealed class Subscription<T>
    {
        public readonly T payload;

        public readonly bool isOnce;

        public readonly Item2 target;

        public readonly EventKind key;

        public Subscription(Item2 target, EventKind key, T payload, bool isOnce)
        {
            this.target = target;
            this.key = key;
            this.payload = payload;
            this.isOnce = isOnce;
        }
    }
}
