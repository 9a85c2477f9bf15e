/// <summary>
/// Reads a channel's live values (missing from the tree, written from its callers). The live table
/// window keeps one per channel and side; nothing in the build reads from it.
/// </summary>
internal sealed class FloatReader
{
}
