/*
 * Static state for string lookups keyed by int, with results cached in a thread-safe
 * ConcurrentDictionary. The static constructor runs once before first use.
 */
using System.Runtime.CompilerServices;

internal static partial class StringCache
{
    private static StringCache.KeyState state;
    private static System.Collections.Concurrent.ConcurrentDictionary<int, string> cache;
    private static StringCache.StreamBuffer buffer;
    private static byte[] data;
    private static int position;
    private static short flags;
    private static byte[] table;
    private static int seed;
    private static int count;

    [MethodImpl(MethodImplOptions.NoInlining)]
    static StringCache()
    {
        cache = new System.Collections.Concurrent.ConcurrentDictionary<int, string>();
        // The bit is ORed into state and the constant is added to seed, so any bits and amount
        // already present are kept.
        state = (StringCache.KeyState)16 | state;
        seed += 808175242;
    }

    private sealed class StreamBuffer
    {
        private System.IO.Stream stream;
        private byte[] bytes;

        /// <summary>
        /// Wraps a stream together with a four-byte scratch array that is allocated only once.
        /// </summary>
        public StreamBuffer(System.IO.Stream stream)
        {
            this.stream = stream;
            bytes = new byte[4];
        }
    }
}
