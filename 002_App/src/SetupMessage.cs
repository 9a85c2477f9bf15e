internal sealed class SetupMessage : RecordBase
{
    /// <summary>
    /// Default setup profile: normal mode, 500 kbit/s CAN with standard ids and padding, addressed
    /// to 2016 with no markers.
    /// </summary>
    public SetupMessage() : base(ProfileId.ObdSetup)
    {
        Configure((ClientDescriptor)new SessionOptions2(Mode.Normal, AccessFlags.Can, BaudRate.Kbps500, HashAlgorithm.Standard, PaddingMode2.Enabled));
        Configure(new TaggedId(2016, Category.Obd));
        Configure(Marker.None);
        SetResponseMarker(Marker.None);
        Configure(true);
        SetOptions(GetDefaultOptions() | GetExtendedOptions());
    }
}
