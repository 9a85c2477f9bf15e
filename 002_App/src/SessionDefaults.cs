/// <summary>
/// Record for profile 9060 that sets a snapshot descriptor at 250000 baud, tagged id 2032, marker 2
/// for both request and response, and a one-entry list holding int.MaxValue.
/// </summary>
internal sealed class SessionDefaults : RecordBase {
    public SessionDefaults() : base((ProfileId)9060) {
        Configure((ClientDescriptor)new ConfigSnapshot((Mode)32, (AccessFlags)16, (BaudRate)250000));
        Configure(new TaggedId(2032, (Category)10));
        Configure((Marker)2);
        ConfigureResponse((Marker)2);
        Configure((System.Collections.Generic.IList<uint>)new System.Collections.Generic.List<uint>() { 2147483647u });
    }
}
