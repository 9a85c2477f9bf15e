/// <summary>
/// Pairs a required object identifier with an optional value. The nested serializable
/// SharedCallbacks class holds one shared instance and a static converter delegate field.
/// </summary>
internal sealed class NamedValue2 : ValueEquality {
    private readonly ObjectIdentifier identifier;
    private readonly ValueEquality value;
    public NamedValue2(ObjectIdentifier identifier, ValueEquality value) {
        this.identifier = identifier ?? throw new System.ArgumentNullException(StringResolver2.Get(-1666476209));
        this.value = value;
    }
    [System.Serializable]
    private sealed class SharedCallbacks {
        public static readonly NamedValue2.SharedCallbacks Instance = new NamedValue2.SharedCallbacks();
        public static System.Func<ValueEquality, ValueEquality> Convert;
    }
}
