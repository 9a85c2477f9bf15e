/*
 * Worker for the Records channel. It keeps entries in a byte-keyed dictionary and holds the
 * response sink given at construction.
 */
using System;
using System.Collections.Generic;

internal sealed class RecordStore : WorkerBase
{
    private readonly IResponseSink responseSink;
    /// <summary>
    /// A byte key limits the map to at most 256 distinct entries.
    /// </summary>
    private readonly Dictionary<byte, RecordEntry> entries = new Dictionary<byte, RecordEntry>();

    public RecordStore(IResponseSink sink) : base(SecretTable.yon(881003427), ChannelKind.Records)
    {
        this.responseSink = sink;
    }

    private sealed class RecordEntry
    {
        public byte kind;
        public DateTime startTime;
        public byte count;
        public DateTime endTime;
        /// <summary>
        /// Each entry gets its own fixed seven-byte arrays.
        /// </summary>
        public readonly byte[] headerBytes = new byte[7];
        public readonly byte[] payloadBytes = new byte[7];
    }
}
