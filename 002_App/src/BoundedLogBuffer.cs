/*
 * Configures a bounded log buffer whose settings are fixed at construction. Clear resets the base
 * state together with the head and count fields under one lock, so no other locked caller sees
 * them half-reset.
 */
using Microsoft.Extensions.Logging;

sealed class BoundedLogBuffer : LogBufferBase {
  readonly int capacity;
  readonly Microsoft.Extensions.Logging.LogLevel minimumLevel;
  readonly int batchSize;
  readonly int reserve;
  readonly int limit;
  readonly System.Collections.Generic.List<LogEntry> pending;
  int head;
  int count;
  readonly object syncRoot = new object ();
  public BoundedLogBuffer (int capacity, Microsoft.Extensions.Logging.LogLevel minimumLevel, int batchSize, int reserve) : this (capacity, minimumLevel, batchSize, reserve, -1) {
  }
  public BoundedLogBuffer (int capacity, Microsoft.Extensions.Logging.LogLevel minimumLevel, int batchSize, int reserve, int limit) {
    // A limit of zero or less skips this check; the four-argument constructor passes -1 for that
    // reason. For example, capacity 100 with reserve 20 needs a limit of at least 120.
    bool tooSmall = limit > 0 && limit < capacity + reserve;
    if (tooSmall) {
      throw new System.ArgumentException ();
    }
    this.capacity = capacity;
    this.minimumLevel = minimumLevel;
    this.batchSize = batchSize;
    this.reserve = reserve;
    this.limit = limit;
    // The pending list is created only for batching without a reserve and stays null otherwise,
    // for example with reserve 5 or batchSize 0.
    bool usePending = reserve == 0 && batchSize > 0;
    if (usePending) {
      this.pending = new System.Collections.Generic.List<LogEntry> (batchSize);
    }
  }
  public override void Clear () {
    lock (this.syncRoot) {
      base.Clear ();
      this.head = 0;
      this.count = 0;
    }
  }
}
