/// <summary>
/// How the live table window shows its values (missing from the tree, written from its callers); the
/// window keeps one but nothing in the build reads it, so no mode is named.
/// </summary>
internal enum DisplayMode
{
}
