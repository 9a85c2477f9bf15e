/*
 * Declares static name and byte tables and a nested resolver state bound to a session. The state
 * takes its id-keyed and name-keyed read states and its retry queues from an optional loader, and
 * records whether mode equals 1.
 */
using System.Collections.Generic;
using System.Diagnostics;

sealed class LookupResolver : HeaderBase2 {
  static readonly string[] knownNames;
  static readonly byte[] encodedData;
  sealed class ResolverState {
    readonly SessionContext2 session;
    readonly byte mode;
    readonly bool singleMode;
    readonly Dictionary<int, ReadState> statesById;
    readonly Dictionary<string, ReadState> statesByName;
    readonly Dictionary<int, RetryQueue> queuesById;
    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
    int nextId;
    readonly Dictionary<string, FunctionKey> keysByName = new Dictionary<string, FunctionKey> (System.StringComparer.Ordinal);
    internal ResolverState (SessionContext2 session, JsonConfigLoader loader, byte mode) {
      this.session = session;
      this.mode = mode;
      this.singleMode = mode == 1;
      // When the loader is null, or a load returns null, the ?? operator supplies an empty
      // dictionary, so all three maps are always non-null.
      this.statesById = loader?.LoadStatesById () ?? new Dictionary<int, ReadState> ();
      this.statesByName = loader?.LoadStatesByName () ?? new Dictionary<string, ReadState> ();
      this.queuesById = loader?.LoadQueues () ?? new Dictionary<int, RetryQueue> ();
    }
  }
}
