/// <summary>
/// What codes are read with when no other is given (missing from the tree, written from its
/// callers); FormattableCode keeps one for all codes, and nothing in the build sets or reads it.
/// </summary>
internal abstract class CodeProvider
{
}
