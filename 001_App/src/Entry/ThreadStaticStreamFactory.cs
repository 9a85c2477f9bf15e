using System.IO;

/// <summary>
/// Hands out the builder and stream that virtualized method bodies are run with.
/// </summary>
internal static class ThreadStaticStreamFactory
{
    internal static LookupTableBuilder Acquire() => new LookupTableBuilder();

    internal static Stream bpfg() => Stream.Null;

    internal static Stream GetStream() => Stream.Null;

    internal static Stream CreateStream() => Stream.Null;
}
