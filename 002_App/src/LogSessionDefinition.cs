/// <summary>
/// Record definition for logging sessions.
/// </summary>
internal sealed class LogSessionDefinition : RecordBase
{
    /// <summary>
    /// Initializes a new instance of <see cref="LogSessionDefinition"/>.
    /// </summary>
    public LogSessionDefinition()
        : base((ProfileId)64010)
    {
        Add((ClientDescriptor)new SessionOptions2((Mode)1, (AccessFlags)16, (BaudRate)500000, (HashAlgorithm)11, (PaddingMode2)1));
        Add(new TaggedId(2016, (Category)10));
        Add((Marker)1);
        // The trigger marker 3 differs from the marker 1 added above. Only trace images are
        // accepted.
        AddTrigger((Marker)3);
        SetSupportedTriggerImageTypes(GetTraceType());
    }
}
