/*
 * Splits a byte payload into a list of Chunk objects and exposes them as a mostly read-only IList.
 * A payload of up to 7 bytes becomes one chunk. A longer payload becomes a lead chunk carrying the
 * total length and the first 6 bytes, followed by chunks of up to 7 bytes each with a 4-bit
 * sequence number. The combined bytes are cached and kept in step by Add and Clear. Timestamp,
 * value, flags, level and size all come from the first chunk, with defaults when the list is
 * empty.
 */
namespace Logging
{
    #region Imports

            using System;
            using System.Collections;
            using System.Collections.Generic;
            using App.Chat;
            using Checksums;
            using Compression;
            using Descriptors;
            using Discovery;
            using Operands;
            using Persistence.Geometry;
            using Routing;
            using Serialization;
            using Toggles;
        #endregion

    internal sealed partial class ChunkList
        : IList<Chunk>, IChunkBacked, IByteSource, IFrameItem, IKeyed
    {
        public ChunkList()
        {
            aahd = new List<Chunk>();
        }

        public ChunkList(CompactValue value, FlagSet flags, Level level, int channel, byte[] data)
            : this(value, flags, level, channel, data, true)
        {
        }

        /// <summary>
        /// data must be non-null; its Length is read immediately.
        /// </summary>
        public ChunkList(CompactValue value, FlagSet flags, Level level, int channel, byte[] data, bool enabled)
        {
            aahd = new List<Chunk>();

            if (data.Length <= 7)
            {
                Add(new Chunk(value, flags, level, channel, data, enabled));
                return;
            }

            // Example: 20 bytes gives a lead chunk with bytes 0–5, then chunks at offsets 6 (bytes
            // 6–12) and 13 (bytes 13–19) with sequences 1 and 2.
            byte[] block = new byte[6];
            Buffer.BlockCopy(data, 0, block, 0, 6);
            Chunk chunk = new Chunk(value, flags, level, channel, data.Length, block);
            Add(chunk);

            byte sequence = 1;
            for (int offset = 6; offset < data.Length; offset += 7)
            {
                block = new byte[Math.Min(7, data.Length - offset)];
                Buffer.BlockCopy(data, offset, block, 0, block.Length);

                chunk = new Chunk(value, flags, level, channel, sequence, block, enabled);
                Add(chunk);

                sequence++;
                // The sequence runs 1 to 15 and then wraps to 0, so the 16th continuation chunk
                // carries sequence 0.
                if (sequence == 16)
                {
                    sequence = 0;
                }
            }
        }

        public IEnumerator<Chunk> GetEnumerator()
        {
            return aahd.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// If the byte cache already exists, the new chunk's bytes are merged into it through
        /// AddressCodec.aiai instead of discarding the cache. aahf is always reset.
        /// </summary>
        public void Add(Chunk item)
        {
            aahd.Add(item);
            if (aahe != null)
            {
                aahe = AddressCodec.aiai(new byte[][] { aahe, ((IValueSource)item).GetBytes() });
            }
            aahf = null;
        }

        /// <summary>
        /// Empties the chunks and both cached fields, so the next GetBytes rebuilds from nothing.
        /// </summary>
        public void Clear()
        {
            aahd.Clear();
            aahe = null;
            aahf = null;
        }

        public bool Contains(Chunk item)
        {
            return aahd.Contains(item);
        }

        public void CopyTo(Chunk[] array, int arrayIndex)
        {
            aahd.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Only Add and Clear change the list; Remove, Insert, RemoveAt and the indexer setter all
        /// throw.
        /// </summary>
        public bool Remove(Chunk item)
        {
            throw new NotSupportedException();
        }

        int ICollection<Chunk>.Count
        {
            get
            {
                return aahd.Count;
            }
        }

        /// <summary>
        /// Reports false because Add and Clear still modify the list, even though removal and
        /// insertion throw.
        /// </summary>
        bool ICollection<Chunk>.IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public int IndexOf(Chunk item)
        {
            return aahd.IndexOf(item);
        }

        public void Insert(int index, Chunk item)
        {
            throw new NotSupportedException();
        }

        public void RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        Chunk IList<Chunk>.this[int index]
        {
            get
            {
                return aahd[index];
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public DateTime GetTimestamp()
        {
            if (aahd.Count <= 0)
            {
                return DateTime.MinValue;
            }
            return ((IValueSource)aahd[0]).GetTimestamp();
        }

        public CompactValue GetValue()
        {
            if (aahd.Count <= 0)
            {
                return default(CompactValue);
            }
            return ((IValueSource)aahd[0]).GetValue();
        }

        /// <summary>
        /// Returns the cache when present. Otherwise it combines every chunk's bytes in list order
        /// through AddressCodec.aiai.
        /// </summary>
        public byte[] GetBytes()
        {
            if (aahe != null)
            {
                return aahe;
            }

            byte[][] parts = new byte[aahd.Count][];
            for (int index = 0; index < aahd.Count; index++)
            {
                parts[index] = ((IValueSource)aahd[index]).GetBytes();
            }

            aahe = AddressCodec.aiai(parts);
            // A null result is cached as an empty array so later calls return from the cache
            // instead of rebuilding.
            if (aahe == null)
            {
                aahe = new byte[0];
            }
            return aahe;
        }

        public FlagSet GetFlags()
        {
            if (aahd.Count <= 0)
            {
                return default(FlagSet);
            }
            return ((IValueSource)aahd[0]).GetFlags();
        }

        /// <summary>
        /// With a header, the descriptor pairs ComputeSize with the header's computation over that
        /// size and int.MaxValue. Without one, the first chunk's descriptor is used.
        /// </summary>
        public FrameDescriptor GetDescriptor()
        {
            if (aahd.Count <= 0)
            {
                return default(FrameDescriptor);
            }

            ChunkHeader header = GetHeader();
            if (header != null)
            {
                int size = ComputeSize();
                return new FrameDescriptor(size, GetHeader().__n620bfdaa346b088fb49998d9(ComputeSize(), int.MaxValue));
            }
            return ((IValueSource)aahd[0]).GetDescriptor();
        }

        /// <summary>
        /// Mirrors GetDescriptor but calls the header's other computation, or the first chunk's
        /// alternate descriptor.
        /// </summary>
        public FrameDescriptor GetAlternateDescriptor()
        {
            if (aahd.Count <= 0)
            {
                return default(FrameDescriptor);
            }

            ChunkHeader header = GetHeader();
            if (header != null)
            {
                int size = ComputeSize();
                return new FrameDescriptor(size, GetHeader().__n6ad6a7f2c6db5b7802b8a52e(ComputeSize(), int.MaxValue));
            }
            return ((IValueSource)aahd[0]).GetAlternateDescriptor();
        }

        public Level GetLevel()
        {
            if (aahd.Count == 0)
            {
                return Level.Unknown;
            }
            return ((IValueSource)aahd[0]).GetLevel();
        }

        /// <summary>
        /// Taken from the first chunk only, not summed over the chunks; an empty list gives 0.
        /// </summary>
        public int ComputeSize()
        {
            if (aahd.Count == 0)
            {
                return 0;
            }
            return ((IValueSource)aahd[0]).ComputeSize();
        }

        public ChunkHeader GetHeader()
        {
            return aahg;
        }
    }
}
