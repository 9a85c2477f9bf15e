/// <summary>
/// Read-only wrapper for one ValueKind; the parameterless constructor sets it to its default.
/// </summary>
internal readonly struct ValueWrapper4 {
    public readonly ValueKind Value;
    public ValueWrapper4() {
        Value = default;
    }
    public ValueWrapper4(ValueKind value) {
        Value = value;
    }
}
