/// <summary>
/// An id with its category (missing from the tree, written from its callers in the build:
/// ConnectionOptions16 keeps one next to its descriptor).
/// </summary>
public sealed class TaggedId
{
}
