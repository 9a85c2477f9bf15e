internal sealed class BindingRef : ValueEquality {
    private readonly ObjectIdentifier identifier;
    private readonly ValueEquality value;
    private readonly bool valueCheck;
    public BindingRef(ObjectIdentifier identifier, ValueEquality value) {
        this.identifier = identifier ?? throw new global::System.ArgumentNullException(global::StringResolver2.tec(-1666950159)); //-1666950159
        // value may be null. valueCheck is computed once here and does not follow later changes.
        this.value = value;
		valueCheck = dukp(value);
	}
}
