/*
 * Stream wrapper that records a block size, taken from a helper when none is given, and allocates
 * a table of 16 block slots. Its factory methods wrap a SourceStream in a new reader, turn that
 * into a PageResult, and build row targets or readable views from that result.
 */
using System;
using System.IO;

namespace App.Streams
{
    internal sealed class CachedStreamReader : ns55.StreamWrapper
    {
        private readonly int blockSize;

        internal readonly byte[][] blocks;

        public CachedStreamReader(Stream stream)
            : this(stream, Matching.EditorUtilities.GetBlockSize(stream))
        {
        }

        public CachedStreamReader(Stream stream, int size)
            : base(stream)
        {
            blockSize = size;
            // The 16 inner arrays start out null.
            blocks = new byte[16][];
        }

        internal ns3.PageResult CreateCache(App.Flags.SourceStream source)
        {
            // Each call wraps the given source in a fresh reader with the default block size; this
            // instance's own stream is not used.
            return Matching.EditorUtilities.ReadPageResult(new CachedStreamReader(source));
        }

        internal ns50.RowTarget CreateReader(App.Flags.SourceStream source)
        {
            return Matching.EditorUtilities.CreateRowTarget(CreateCache(source));
        }

        internal App.Flags.ReadableView CreateWriter(App.Flags.SourceStream source)
        {
            // Both factories go through CreateCache, so each builds its own separate PageResult.
            return Matching.EditorUtilities.CreateReadableView(CreateCache(source), false);
        }
    }
}
