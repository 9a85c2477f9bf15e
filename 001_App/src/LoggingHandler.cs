using System;

using Microsoft.Extensions.Logging;

internal sealed class LoggingHandler : etn {
    private readonly ILogger logger;

    /// <summary>
    /// Creates an instance which will log to the given logger.
    /// </summary>
    /// <param name="logger">The logger to use.</param>
    public LoggingHandler(ILogger logger) {
        this.logger = logger;
    }

    /// <summary>
    /// Holds a shared static Comparison plus a singleton instance; Comparer starts out null until
    /// it is assigned.
    /// </summary>
    [Serializable]
    private sealed class StringComparerCache {
        public static Comparison<string> Comparer;

        public static readonly LoggingHandler.StringComparerCache Instance = new LoggingHandler.StringComparerCache();
    }
}
