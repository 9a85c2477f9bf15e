/// <summary>
/// Wraps one identified object, chosen by which constructor is called. Two constructors store their
/// argument directly after a null check. The other two wrap the argument in an sve built with false
/// and 0.
/// </summary>
internal sealed class KeyIdentifierWrapper : IdentifiedObject, IBufferOwner {
    private readonly IdentifiedObject inner;
    public KeyIdentifierWrapper(ParameterPair3 value) {
        inner = value ?? throw new System.ArgumentNullException(StringCache.LookupString(-1645092882));
    }
    /// <summary>
    /// No null check here: extension is handed to sve as it is.
    /// </summary>
    public KeyIdentifierWrapper(CertificateExtension extension) {
        inner = new sve(false, 0, (IdentifiedObject)extension);
    }
    [System.Obsolete("Use constructor taking a 'SubjectKeyIdentifier' instead")]
    public KeyIdentifierWrapper(ByteBlob data) {
        inner = new sve(false, 0, (IdentifiedObject)data);
    }
    [System.Obsolete("Will be removed")]
    public KeyIdentifierWrapper(ReaderBase reader) {
        inner = reader ?? throw new System.ArgumentNullException(StringCache.LookupString(-1645092893));
    }
}
