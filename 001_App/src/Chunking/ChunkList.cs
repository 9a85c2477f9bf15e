using System;

namespace Chunking {
    internal sealed partial class ChunkList : System.Collections.IEnumerable, global::System.Collections.Generic.IList<global::Streams.StreamChunk>, global::System.Collections.Generic.ICollection<global::Streams.StreamChunk>, global::System.Collections.Generic.IEnumerable<global::Streams.StreamChunk>, global::Serialization.IChunkBacked, global::Operands.IByteSource, global::App.Chat.IFrameItem, global::Tags.ITagged, global::Discovery.IKeyed {

        // Summary:
        //     Returns an enumerator that iterates through a collection.
        //
        // Returns:
        //     An System.Collections.IEnumerator object that can be used to iterate through the
        //     collection.
        public global::System.Collections.Generic.IEnumerator<global::Streams.StreamChunk> GetEnumerator() { return this.items.GetEnumerator(); }
        //
        // Summary:
        //     Returns an enumerator that iterates through a collection.
        //
        // Returns:
        //     An System.Collections.IEnumerator object that can be used to iterate through the
        //     collection.
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
        //
        // Summary:
        //     Adds an item to the System.Collections.Generic.ICollection`1.
        //
        // Parameters:
        //   item:
        //     The object to add to the System.Collections.Generic.ICollection`1.
        public void Add(global::Streams.StreamChunk item) { this.items.Add(item); if (this.dataCache != null) { var parts = new byte[2][]; parts[0] = this.dataCache; parts[1] = ((global::Descriptors.IValueSource)item).Data; this.dataCache = global::App.Chat.AddressCodec.Combine(parts); } this.payloadCache = null; }
        //
        // Summary:
        //     Removes all items from the System.Collections.Generic.ICollection`1.
        public void Clear() { this.items.Clear(); this.dataCache = null; this.payloadCache = null; }
        //
        // Summary:
        //     Determines whether the System.Collections.Generic.ICollection`1 contains a specific
        //     value.
        //
        // Parameters:
        //   item:
        //     The object to locate in the System.Collections.Generic.ICollection`1.
        //
        // Returns:
        //     true if item is found in the System.Collections.Generic.ICollection`1; otherwise,
        //     false.
        public bool Contains(global::Streams.StreamChunk item) { return this.items.Contains(item); }
        //
        // Summary:
        //     Copies the elements of the System.Collections.Generic.ICollection`1 to an System.Array,
        //     starting at a particular System.Array index.
        //
        // Parameters:
        //   array:
        //     The one-dimensional System.Array that is the destination of the elements copied
        //     from System.Collections.Generic.ICollection`1. The System.Array must have zero-based
        //     indexing.
        //
        //   arrayIndex:
        //     The zero-based index in array at which copying begins.
        //
        // Exceptions:
        //   T:System.ArgumentNullException:
        //     array is null.
        //
        //   T:System.ArgumentOutOfRangeException:
        //     arrayIndex is less than 0.
        //
        //   T:System.ArgumentException:
        //     The number of elements in the source System.Collections.Generic.ICollection`1
        //     is greater than the available space from arrayIndex to the end of the destination
        //     array.
        public void CopyTo(global::Streams.StreamChunk[] array, int arrayIndex) { this.items.CopyTo(array, arrayIndex); }
        //
        // Summary:
        //     Removing items is not supported.
        //
        // Exceptions:
        //   T:System.NotSupportedException:
        //     Always thrown.
        public bool Remove(global::Streams.StreamChunk item) { throw new global::System.NotSupportedException(); }
        //
        // Summary:
        //     Gets the number of elements contained in the System.Collections.Generic.ICollection`1.
        //
        // Returns:
        //     The number of elements contained in the System.Collections.Generic.ICollection`1.
        int System.Collections.Generic.ICollection<global::Streams.StreamChunk>.Count { get { return this.items.Count; } }
        //
        // Summary:
        //     Gets a value indicating whether the System.Collections.Generic.ICollection`1 is
        //     read-only.
        //
        // Returns:
        //     true if the System.Collections.Generic.ICollection`1 is read-only; otherwise,
        //     false.
        bool System.Collections.Generic.ICollection<global::Streams.StreamChunk>.IsReadOnly { get { return false; } }
        //
        // Summary:
        //     Determines the index of a specific item in the System.Collections.Generic.IList`1.
        //
        // Parameters:
        //   item:
        //     The object to locate in the System.Collections.Generic.IList`1.
        //
        // Returns:
        //     The index of item if found in the list; otherwise, -1.
        public int IndexOf(global::Streams.StreamChunk item) { return this.items.IndexOf(item); }
        //
        // Summary:
        //     Inserting items is not supported.
        //
        // Exceptions:
        //   T:System.NotSupportedException:
        //     Always thrown.
        public void Insert(int index, global::Streams.StreamChunk item) { throw new global::System.NotSupportedException(); }
        //
        // Summary:
        //     Removing items is not supported.
        //
        // Exceptions:
        //   T:System.NotSupportedException:
        //     Always thrown.
        public void RemoveAt(int index) { throw new global::System.NotSupportedException(); }
        //
        // Summary:
        //     Gets the element at the specified index; setting is not supported.
        //
        // Parameters:
        //   index:
        //     The zero-based index of the element to get.
        //
        // Returns:
        //     The element at the specified index.
        //
        // Exceptions:
        //   T:System.ArgumentOutOfRangeException:
        //     index is not a valid index in the System.Collections.Generic.IList`1.
        //
        //   T:System.NotSupportedException:
        //     Property is set.
        global::Streams.StreamChunk System.Collections.Generic.IList<global::Streams.StreamChunk>.this[int index] { get { return this.items[index]; } set { throw new global::System.NotSupportedException(); } }
        /// <summary>
        /// The list takes its timing from its first chunk. It returns DateTime.MinValue when there
        /// are no chunks.
        /// </summary>
        public global::System.DateTime Timestamp { get { if (this.items.Count > 0) { return ((global::Descriptors.IValueSource)this.items[0]).Timestamp; } return global::System.DateTime.MinValue; } }
        /// <summary>
        /// Reads from the first chunk, or returns the default value when the list is empty.
        /// </summary>
        public global::Toggles.CompactValue Compact { get { if (this.items.Count > 0) { return ((global::Descriptors.IValueSource)this.items[0]).Compact; } return default(global::Toggles.CompactValue); } }
        /// <summary>
        /// Builds the cache from all chunks on first read and keeps it afterwards. Add extends the
        /// cache in place only once it exists, so the cache always covers every chunk added. A null
        /// from Combine is stored as an empty array, which makes the next read return at once
        /// instead of combining again.
        /// </summary>
        public byte[] Data { get { if (this.dataCache != null) { return this.dataCache; } var parts = new byte[this.items.Count][]; for (var index = 0; index < this.items.Count; index++) { parts[index] = ((global::Descriptors.IValueSource)this.items[index]).Data; } this.dataCache = global::App.Chat.AddressCodec.Combine(parts); if (this.dataCache == null) this.dataCache = new byte[0]; return this.dataCache; } }
        /// <summary>
        /// Reads from the first chunk, or returns the default flag set when the list is empty.
        /// </summary>
        public global::Compression.FlagSet Flags { get { if (this.items.Count > 0) { return ((global::Descriptors.IValueSource)this.items[0]).Flags; } return default(global::Compression.FlagSet); } }
        /// <summary>
        /// With a header, the descriptor is taken from the header at the first chunk's offset with
        /// no length limit, rather than from the first chunk itself. An empty list returns the
        /// default descriptor whether or not a header is set.
        /// </summary>
        public global::Descriptors.FrameDescriptor Descriptor { get { if (this.items.Count <= 0) { return default(global::Descriptors.FrameDescriptor); } if (this.Header != null) { return new global::Descriptors.FrameDescriptor(this.Offset, this.Header.Describe(this.Offset, global::System.Int32.MaxValue)); } return ((global::Descriptors.IValueSource)this.items[0]).Descriptor; } }
        /// <summary>
        /// Uses the same choice between header and first chunk as Descriptor, but for the payload
        /// part.
        /// </summary>
        public global::Descriptors.FrameDescriptor PayloadDescriptor { get { if (this.items.Count <= 0) { return default(global::Descriptors.FrameDescriptor); } if (this.Header != null) { return new global::Descriptors.FrameDescriptor(this.Offset, this.Header.DescribePayload(this.Offset, global::System.Int32.MaxValue)); } return ((global::Descriptors.IValueSource)this.items[0]).PayloadDescriptor; } }
        /// <summary>
        /// Combines every chunk's payload, then cuts the result to the first maxLength bytes, so
        /// two chunks of 300 and 200 bytes with a maxLength of 400 give 400 bytes, not 500. As in
        /// Data, the result is replaced with an empty array when Combine returns null, before
        /// Length is read on the combined result. Add drops this cache rather than
        /// extending it, because appending to a payload that is already cut would put bytes from
        /// the new chunk after a cut point that has to fall later.
        /// </summary>
        public byte[] Payload { get { if (this.payloadCache != null) { return this.payloadCache; } var parts = new byte[this.items.Count][]; for (var index = 0; index < this.items.Count; index++) { parts[index] = this.items[index].Payload; } this.payloadCache = global::App.Chat.AddressCodec.Combine(parts); if (this.payloadCache == null) this.payloadCache = new byte[0]; if (this.payloadCache.Length > this.maxLength) { var trimmed = new byte[this.maxLength]; global::ArrayCopier.Copy.Invoke(this.payloadCache, 0, trimmed, 0, this.maxLength); this.payloadCache = trimmed; } return this.payloadCache; } }
        /// <summary>
        /// An empty list reports SlowReConnect rather than a default level, so callers never see an
        /// unset level.
        /// </summary>
        public global::Routing.Level Level { get { if (this.items.Count == 0) { return global::Routing.Level.SlowReConnect; } return ((global::Descriptors.IValueSource)this.items[0]).Level; } }
        /// <summary>
        /// The offset of the list is the offset of its first chunk, or zero when there are no
        /// chunks. Descriptor and PayloadDescriptor pass this value to the header.
        /// </summary>
        public int Offset { get { if (this.items.Count == 0) { return 0; } return ((global::Descriptors.IValueSource)this.items[0]).Offset; } }
        public global::Persistence.Geometry.ChunkHeader Header { get { return this.header; } }
        /// <summary>
        /// Reads from the first chunk, or returns zero when the list is empty.
        /// </summary>
        public byte Kind { get { if (this.items.Count > 0) { return this.items[0].Kind; } return 0; } }
        public int Tag { get { return this.tag; } private set { this.tag = value; } }
        /// <summary>
        /// maxLength limits only Payload, never Data. A negative value would make the trim in
        /// Payload fail when it creates the cut array.
        /// </summary>
        public ChunkList(int tag, int maxLength) { this.items = new global::System.Collections.Generic.List<global::Streams.StreamChunk>(); this.Tag = tag; this.maxLength = maxLength; }
    }
}
