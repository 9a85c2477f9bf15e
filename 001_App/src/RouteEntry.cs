/// <summary>
/// One route of a handler (missing from the tree, written from its callers): handlers keep their
/// routes by id together with the event kind each one is for. No caller in the build uses a member
/// of it.
/// </summary>
internal sealed class RouteEntry
{
}
