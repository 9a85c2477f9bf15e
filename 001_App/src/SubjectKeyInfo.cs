internal sealed partial class SubjectKeyInfo : StreamCodec {
	/// <summary>
	/// The size reaches the base only through adiu. expression is left unset here.
	/// </summary>
	private SubjectKeyInfo(int size, MessageParameters parameters, ReferenceHolder reference) : base(adiu(size)) {
		this.parameters = parameters;
		this.reference = reference;
    }
    protected MessageParameters parameters;
    protected ReferenceHolder reference;
    protected ExpressionNode expression;
}
