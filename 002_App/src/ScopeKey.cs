/// <summary>
/// Immutable record of group, variable and value, compared by value equality.
/// </summary>
internal sealed record ScopeKey {
    public string GroupName { get; init; }
    public string Variable { get; init; }
    public string Value { get; init; }
}
