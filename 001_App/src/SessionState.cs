using System;
using System.Collections.Generic;

sealed partial class SessionState : StateBase {
    /// <summary>
    /// Public mutable collections; callers share them directly, with no copying and no locking
    /// here.
    /// </summary>
    public readonly List<byte> Payload = new List<byte>();
    private readonly byte id;
    public readonly Dictionary<ushort, object> Properties = new Dictionary<ushort, object>();
    private MessageHeader header;
    public readonly Dictionary<int, HashSet<MessageKey2>> Subscribers = new Dictionary<int, HashSet<MessageKey2>>();
    /// <summary>
    /// Subscribers are grouped by an integer key, then by message key.
    /// </summary>
    public readonly Dictionary<int, Dictionary<MessageKey2, HashSet<Subscriber>>> NestedSubscribers = new Dictionary<int, Dictionary<MessageKey2, HashSet<Subscriber>>>();
    private string name;
    private DateTime timestamp;
    public readonly Dictionary<int, MessageKey2> Handlers = new Dictionary<int, MessageKey2>();
    public readonly Dictionary<int, Dictionary<MessageKey2, Dictionary<Subscriber, object>>> NestedHandlers = new Dictionary<int, Dictionary<MessageKey2, Dictionary<Subscriber, object>>>();
    public readonly HashSet<ushort> ActiveIds = new HashSet<ushort>();
    public readonly Dictionary<ushort, byte> FlagsById = new Dictionary<ushort, byte>();
    public readonly Dictionary<byte, SlotHandler> Slots = new Dictionary<byte, SlotHandler>();
    /// <summary>
    /// Message storage is fixed at two entries.
    /// </summary>
    private readonly Message2[] messages = new Message2[2];
    private int count;

    /// <summary>
    /// The id is fixed at construction; xek then takes the header.
    /// </summary>
    public SessionState(byte sessionId, MessageHeader messageHeader) {
        id = sessionId;
        xek(messageHeader);
    }
}
