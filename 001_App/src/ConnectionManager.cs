using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;

sealed class ConnectionManager : LicenseBase {

    readonly string target;
    readonly ConcurrentDictionary<StatusCode3, LookupValue> lookupCache = new ConcurrentDictionary<StatusCode3, LookupValue>();
    readonly ILogger logger;
    bool active;
    SessionRecord2 session;

    /// <summary>
    /// A null, empty or whitespace-only target name throws ArgumentNullException before anything is
    /// stored.
    /// </summary>
    public ConnectionManager(string targetName) {
        if (string.IsNullOrWhiteSpace(targetName)) {
            throw new ArgumentNullException();
        }
        target = targetName;
    }

    /// <summary>
    /// The logger is stored as given; with the one-argument constructor it stays null.
    /// </summary>
    public ConnectionManager(string targetName, ILogger log)
        : this(targetName) {
        logger = log;
    }
}
