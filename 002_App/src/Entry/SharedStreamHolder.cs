using System.IO;

/// <summary>
/// Hands out the table and stream that virtualized method bodies are run with.
/// </summary>
internal static class SharedStreamHolder
{
    internal static OpcodeTable Acquire() => new OpcodeTable();

    internal static Stream bltf() => Stream.Null;

    internal static Stream GetStream() => Stream.Null;
}
