using System;

internal sealed class ByteSource2 : ValueEquality, IDescribable {
    public ByteSource2(NullableSource source) {
		content = source ?? throw new global::System.ArgumentNullException(global::StringResolver2.tec(-1666949428)); //-1666949428
	}
	/// <summary>
	/// These two overloads wrap the argument in a TaggedElement with tag 0 and do not check it for
	/// null. The other two store the argument directly after a null check.
	/// </summary>
	public ByteSource2(RecordSource source) {
		content = new TaggedElement(false, 0, source);
    }
    [Obsolete("Use constructor taking a 'SubjectKeyIdentifier' instead")]
    public ByteSource2(ByteBlob2 blob) {
		content = new TaggedElement(false, 0, blob);
    }
    [Obsolete("Will be removed")]
    public ByteSource2(Asn1Container container) {
		content = container ?? throw new global::System.ArgumentNullException(global::StringResolver2.tec(-1666949417)); //-1666949417
	}
	private readonly ValueEquality content;
}
