/*
 * Event handler state with an optional logger, a started flag, a callback, a handler table and
 * routes that map an int to a route entry and event kind.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;

internal sealed class LoggingSession : IEventHandler
{
    private readonly ILogger _logger;
    private bool _started;
    private Action<IEventHandler, EventKind, TimedValue2> _callback;
    private readonly HandlerTable _handlers = new HandlerTable();
    private readonly Dictionary<int, Tuple<RouteEntry, EventKind>> _routes = new Dictionary<int, Tuple<RouteEntry, EventKind>>();

    /// <summary>
    /// The logger stays null with this constructor.
    /// </summary>
    public LoggingSession()
    {
    }

    public LoggingSession(ILogger logger)
    {
        _logger = logger;
    }
}
