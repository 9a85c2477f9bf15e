/// <summary>
/// An njt holding a DigestBase and an ObjectIdentifier, both stored exactly as passed, without null
/// checks.
/// </summary>
internal sealed class ScopedBinding : njt {
    private readonly DigestBase digest;

    private readonly ObjectIdentifier identifier;

    /// <summary>Creates a new instance.</summary>
    public ScopedBinding(DigestBase digest, ObjectIdentifier identifier) {
        this.digest = digest;
        this.identifier = identifier;
    }
}
