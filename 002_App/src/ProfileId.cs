/// <summary>
/// The number of a profile (missing from the tree, written from its callers, which give it as a
/// number cast to this type).
/// </summary>
internal enum ProfileId
{
}
