/// <summary>
/// Record definition for policies.
/// </summary>
internal sealed class PolicyDefinition : RecordBase
{
    /// <summary>
    /// Initializes a new instance of <see cref="PolicyDefinition"/>.
    /// </summary>
    public PolicyDefinition()
        : base((ProfileId)40101)
    {
        Add((ClientDescriptor)new SessionOptions2((Mode)1, (AccessFlags)16, (BaudRate)500000, (HashAlgorithm)11, (PaddingMode2)1));
        Add(new TaggedId(2016, (Category)10));
        Add((Marker)1);
        AddTrigger((Marker)3);
        // Same setup as the log session, but raw file images are also accepted.
        SetSupportedTriggerImageTypes(GetRawFileType() | GetTraceType());
    }
}
