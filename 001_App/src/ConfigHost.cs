/*
 * Groups an entry list with a service, a logger, a batch key and a resource spec, hiding all but
 * the entry list from debugger variable windows.
 */
using System.Diagnostics;

#pragma warning disable CS0169, CS1591, CS8618

#nullable disable

internal sealed class ConfigHost
{
    private EntryList entries;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private AppService service;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Microsoft.Extensions.Logging.ILogger logger;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private BatchKey batchKey;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ResourceSpec resource;

    /// <summary>
    /// Starts unsignaled, so any wait on it blocks until some code calls Set.
    /// </summary>
    private readonly System.Threading.ManualResetEventSlim ready = new System.Threading.ManualResetEventSlim(initialState: false);
}
