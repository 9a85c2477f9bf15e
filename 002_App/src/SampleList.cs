internal sealed partial class SampleList : System.Collections.Generic.IList<TimedValue2>, System.Collections.Generic.ICollection<TimedValue2>, System.Collections.Generic.IEnumerable<TimedValue2>, System.Collections.IEnumerable {
    /// <summary>
    /// Numeric values in 1024-slot arrays that line up with tickChunks. The list stays null until a
    /// numeric item is written and may hold fewer chunks than tickChunks, so readers check its
    /// length first.
    /// </summary>
    private System.Collections.Generic.List<double[]> valueChunks;

    /// <summary>
    /// Text values in the same chunk layout, created only when the first item with text is written.
    /// A non-null text slot takes precedence over the numeric slot when an item is read.
    /// </summary>
    private System.Collections.Generic.List<string[]> textChunks;

    private int count;

    /// <summary>
    /// Timestamps as ticks, one 1024-slot array per chunk. Add appends a chunk whenever count
    /// reaches the end of the last one.
    /// </summary>
    private readonly System.Collections.Generic.List<long[]> tickChunks = new System.Collections.Generic.List<long[]>();

    public SampleList() {
    }

    /// <summary>
    /// A null sequence gives an empty list rather than an exception, and each item goes through
    /// Add.
    /// </summary>
    public SampleList(System.Collections.Generic.IEnumerable<TimedValue2> items) {
        if (items != null) {
            foreach (TimedValue2 item in items) {
                this.Add(item);
            }
        }
    }

    public int Count {
        get {
            return this.count;
        }
    }

    public bool IsReadOnly {
        get {
            return false;
        }
    }

    public TimedValue2 this[int index] {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get {
            int chunk;
            int offset;
            System.DateTime timestamp = default(System.DateTime);
            string text = default(string);
            TimedValue2 result;
            // The unsigned comparison also rejects negative indexes, because -1 becomes a very
            // large value.
            bool outOfRange = (uint)index >= (uint)this.count;
            if (outOfRange) {
                this.ThrowIndexOutOfRange();
            }
            // There are 1024 items per chunk, so index 2050 maps to chunk 2, offset 2 (2050 =
            // 2*1024 + 2).
            chunk = index >> 10;
            offset = index & 1023;
            timestamp = this.FromTicks(this.tickChunks[chunk][offset]);
            // A missing text list or chunk counts as no text, so the item is read as numeric.
            text = this.textChunks != null && chunk < this.textChunks.Count ? this.textChunks[chunk][offset] : null;
            bool hasText = text != null;
            if (hasText) {
                result = new TimedValue2(timestamp, text);
            } else {
                // Numeric slots that were never allocated read as 0.
                double value = this.valueChunks != null && chunk < this.valueChunks.Count ? this.valueChunks[chunk][offset] : 0d;
                result = new TimedValue2(timestamp, value);
            }

            return result;
        }

        set {
            bool outOfRange = (uint)index >= (uint)this.count;
            if (outOfRange) {
                this.ThrowIndexOutOfRange();
            }

            int chunk = index >> 10;
            int offset = index & 1023;
            this.tickChunks[chunk][offset] = this.ToTicks(value.Timestamp);
            bool hasText = value.Text != null;
            if (hasText) {
                bool noTextChunks = this.textChunks == null;
                if (noTextChunks) {
                    this.textChunks = new System.Collections.Generic.List<string[]>();
                }

                // The slot is written right after this call, so EnsureChunk must leave a chunk at
                // this index in the list.
                this.EnsureChunk<string>(this.textChunks, chunk);
                this.textChunks[chunk][offset] = value.Text;
                // The numeric slot is zeroed so that each slot keeps only one kind of value.
                bool hasValueChunk = this.valueChunks != null && chunk < this.valueChunks.Count;
                if (hasValueChunk) {
                    this.valueChunks[chunk][offset] = 0d;
                }
            } else {
                bool noValueChunks = this.valueChunks == null;
                if (noValueChunks) {
                    this.valueChunks = new System.Collections.Generic.List<double[]>();
                }

                this.EnsureChunk<double>(this.valueChunks, chunk);
                this.valueChunks[chunk][offset] = value.Seconds;
                // The text slot must be cleared here. The getter returns text whenever it is
                // non-null, so a leftover string would hide the new number.
                bool hasTextChunk = this.textChunks != null && chunk < this.textChunks.Count;
                if (hasTextChunk) {
                    this.textChunks[chunk][offset] = null;
                }
            }
        }
    }

    public void Add(TimedValue2 item) {
        // This is the chunk for the new last index. For example, count 1024 gives chunk 1, and
        // with only one chunk present a new 1024-slot array is added.
        int chunk = this.count >> 10;
        bool needsChunk = chunk == this.tickChunks.Count;
        if (needsChunk) {
            this.tickChunks.Add(new long[1024]);
        }

        // Count is raised before the write because the indexer setter rejects any index at or
        // above count.
        this.count++;
        this[this.count - 1] = item;
    }

    public void RemoveAt(int index) {
        bool outOfRange = (uint)index >= (uint)this.count;
        if (outOfRange) {
            this.ThrowIndexOutOfRange();
        }

        // Every later item moves down by one through the indexer, so removal takes time
        // proportional to the number of items after index.
        for (int position = index; position < this.count - 1; position++) {
            this[position] = this[position + 1];
        }

        this.count--;
        // This is the number of chunks still needed, rounded up. For example, count 1025 falls to
        // 1024, giving (1024+1023)>>10 = 1 chunk.
        int chunkCount = this.count + 1023 >> 10;
        this.TrimChunks<long>(this.tickChunks, chunkCount);
        this.TrimChunks<double>(this.valueChunks, chunkCount);
        this.TrimChunks<string>(this.textChunks, chunkCount);
        int lastChunk = this.count >> 10;
        // When the new count lands on a chunk boundary, the vacated slot was the first of a chunk
        // beyond chunkCount, so there is nothing left to clear. Removing the only item gives count
        // 0 and chunkCount 0 and returns here.
        bool chunkRemoved = lastChunk >= chunkCount;
        if (chunkRemoved) {
            return;
        }

        // Otherwise the vacated slot at index count has its value and text cleared, so the arrays
        // no longer hold the removed string; its tick slot is left as it is.
        int lastOffset = this.count & 1023;
        bool hasValueChunk = this.valueChunks != null && lastChunk < this.valueChunks.Count;
        if (hasValueChunk) {
            this.valueChunks[lastChunk][lastOffset] = 0d;
        }

        bool hasTextChunk = this.textChunks != null && lastChunk < this.textChunks.Count;
        if (hasTextChunk) {
            this.textChunks[lastChunk][lastOffset] = null;
        }
    }

    public void Insert(int index, TimedValue2 item) {
        // Index may equal count, which appends at the end.
        bool outOfRange = (uint)index > (uint)this.count;
        if (outOfRange) {
            this.ThrowIndexOutOfRange();
        }

        // The list first grows by a placeholder, then items shift up from the end so that none is
        // overwritten before it is copied.
        this.Add(default(TimedValue2));
        for (int position = this.count - 1; position > index; position--) {
            this[position] = this[position - 1];
        }

        this[index] = item;
    }

    public void Clear() {
        // Drops all chunks. The value and text lists go back to null and are created again on the
        // next write that needs them.
        this.tickChunks.Clear();
        this.valueChunks = null;
        this.textChunks = null;
        this.count = 0;
    }

    public int IndexOf(TimedValue2 item) {
        // Linear search over items rebuilt by the getter, compared with TimedValue2's default
        // equality. It returns the first match or -1.
        System.Collections.Generic.EqualityComparer<TimedValue2> comparer = System.Collections.Generic.EqualityComparer<TimedValue2>.Default;
        for (int position = 0; position < this.count; position++) {
            if (comparer.Equals(this[position], item)) {
                return position;
            }
        }

        return -1;
    }

    public bool Contains(TimedValue2 item) {
        bool found = this.IndexOf(item) >= 0;
        return found;
    }

    public bool Remove(TimedValue2 item) {
        int index = this.IndexOf(item);
        bool notFound = index < 0;
        bool removed;
        if (notFound) {
            removed = false;
        } else {
            // Only the first match found by IndexOf is removed.
            this.RemoveAt(index);
            removed = true;
        }

        return removed;
    }

    public void CopyTo(TimedValue2[] array, int arrayIndex) {
        bool noArray = array == null;
        if (noArray) {
            throw new System.ArgumentNullException(HashTables11.GetString(35122914));
        }

        // Rejects a negative start or too little room. For example, length 10, arrayIndex 4 and
        // count 7 leave 6 slots, so it throws.
        bool tooSmall = arrayIndex < 0 || array.Length - arrayIndex < this.count;
        if (tooSmall) {
            throw new System.ArgumentOutOfRangeException(HashTables11.GetString(2124844119));
        }

        for (int position = 0; position < this.count; position++) {
            array[arrayIndex + position] = this[position];
        }
    }

    public System.Collections.Generic.IEnumerator<TimedValue2> GetEnumerator() {
        // Each step reads through the indexer and checks count again, so the sequence follows the
        // list as it stands at that step.
        for (int position = 0; position < this.count; position++) {
            yield return this[position];
        }
    }
}
