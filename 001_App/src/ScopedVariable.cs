/// <summary>
/// A value a code carries beside its text (missing from the tree, written from its callers);
/// FormattableCode keeps the ones it is made with, and nothing in the build reads them.
/// </summary>
internal sealed class ScopedVariable
{
}
