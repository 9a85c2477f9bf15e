/*
 * Holds a storage service and a logger given at construction, without null checks.
 */
using Microsoft.Extensions.Logging;

internal sealed class LoggerHost
{
    private readonly StorageService storage;
    private readonly ILogger logger;

    public LoggerHost(StorageService storage, ILogger logger)
    {
        this.storage = storage;
        this.logger = logger;
    }
}
