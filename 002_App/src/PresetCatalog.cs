/// <summary>
/// Record for profile 34015. Its constructor registers a session options descriptor, a tagged id
/// and marker 1, then makes marker 3 primary and sets capabilities to the union of the read and
/// write flags. A static list holds three labels from SymbolTableA.
/// </summary>
internal sealed class PresetCatalog : RecordBase {
    private byte retryLimit = 3;

    private static readonly System.Collections.Generic.List<string> labels = new System.Collections.Generic.List<string>() {
        SymbolTableA.GetSymbol(412371792),
        SymbolTableA.GetSymbol(190046559),
        SymbolTableA.GetSymbol(431055645)
    };

    public PresetCatalog() : base((ProfileId)34015) {
        this.Register((ClientDescriptor)new SessionOptions2((Mode)172, (AccessFlags)16, (BaudRate)500000, (HashAlgorithm)11, (PaddingMode2)1));
        this.Register(new TaggedId(2016, (Category)10));
        this.Register((Marker)1);
        this.SetPrimary((Marker)3);
        this.SetCapabilities(this.GetReadFlags() | this.GetWriteFlags());
    }
}
