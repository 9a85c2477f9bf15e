/// <summary>
/// The kind of a logged event (missing from the tree, written from its callers): a handler's
/// routes are kept per kind and its callbacks name the kind raised. No caller names a kind.
/// </summary>
internal enum EventKind
{
}
