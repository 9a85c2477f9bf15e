/// <summary>
/// Default diagnostic session profile: normal read-write mode at 500 kbit/s, 11-bit request
/// identifier 2016, padding enabled.
/// </summary>
internal sealed class DefaultSessionConfig : RecordBase
{
    #region Constructors...
    // =======================================================================
    /// <summary>
    /// The class constructor.
    /// </summary>
    public DefaultSessionConfig()
        : base(ProfileId.DefaultSession)
    {
        Add((ClientDescriptor)new SessionOptions2(Mode.Normal, AccessFlags.ReadWrite, BaudRate.Baud500K, HashAlgorithm.Bits11, PaddingMode2.Enabled));
        Add(new TaggedId(2016, Category.Diagnostic));
        Add(Marker.Default);
        SetTerminator(Marker.Terminator);
        // Combines default and extended flags rather than replacing either set.
        SetFlags(GetDefaultFlags() | GetExtendedFlags());
    }
    #endregion
}
// -------------------------------------------------------------------------------------------------
