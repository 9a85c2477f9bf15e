/// <summary>
/// Channel configuration for a 500 kbit session with 11-bit identifiers.
/// </summary>
internal class ChannelConfiguration3 : RecordBase
{
    public ChannelConfiguration3(ProfileId profileId) : base(profileId)
    {
        // Sets up a 500 kbit session with 11-bit identifiers and padding enabled.
        Add(new SessionOptions2(Mode.Normal, AccessFlags.Extended, BaudRate.Baud500000, HashAlgorithm.Bits11,
            PaddingMode2.Enabled));
        // 2016 is the fixed request identifier on the diagnostic channel.
        Add(new TaggedId(2016, Category.Diagnostic));
        Add(Marker.Primary);
        SetResponseMarker(Marker.Tertiary);
        SetEnabled(true);
    }
}
