/// <summary>
/// Holds its own NamedKeyHolder, created fresh for each instance.
/// </summary>
sealed class ContextHolder7 : AdapterBase {
	readonly NamedKeyHolder keyHolder = new NamedKeyHolder();
}
