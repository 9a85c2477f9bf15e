internal sealed class SecondarySetupMessage : RecordBase
{
    private readonly bool enabled;

    /// <summary>
    /// Secondary setup profile: same CAN settings and address as the primary, but sends
    /// single-marked requests and expects multi-marked replies.
    /// </summary>
    public SecondarySetupMessage() : base(ProfileId.ObdSecondarySetup)
    {
        Configure((ClientDescriptor)new SessionOptions2(Mode.Normal, AccessFlags.Can, BaudRate.Kbps500, HashAlgorithm.Standard, PaddingMode2.Enabled));
        Configure(new TaggedId(2016, Category.Obd));
        Configure(Marker.Single);
        SetResponseMarker(Marker.Multi);
        SetOptions(GetDefaultOptions() | GetExtendedOptions());
    }
}
