/// <summary>
/// The table a HexNamedIdentifier is listed in (missing from the tree, written from its callers:
/// Entry and JobDefinition take it first and hand it to HexNamedIdentifier, which keeps it; no
/// caller reads anything from it). Declared in the global namespace, it is found before
/// System.Index.
/// </summary>
internal sealed class Index
{
}
