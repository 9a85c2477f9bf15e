/// <summary>
/// Record for profile 5082 that sets a cipher descriptor, tagged id 16, marker 1 and response
/// marker 3.
/// </summary>
internal sealed class PortDefaults : RecordBase {
    public PortDefaults() : base((ProfileId)5082) {
        Configure((ClientDescriptor)new CipherDescriptor((Mode)1, (AccessFlags)1));
        Configure(new TaggedId(16, (Category)10));
        Configure((Marker)1);
        ConfigureResponse((Marker)3);
    }
}
