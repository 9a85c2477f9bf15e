/*
 * Defines one fixed channel profile for ProfileId.Id30070: two memory ranges and a final-phase
 * info status report. The constructor registers session options at 500000 baud, a module tag and a
 * default marker.
 */
using System;

/// <summary>
/// Channel profile with its memory ranges and session settings.
/// </summary>
internal sealed class ChannelConfig : RecordBase
{
    private readonly bool firstOption;
    private readonly bool secondOption;
    private readonly bool thirdOption;
    private readonly RangeSpec bootRange = new RangeSpec(0u, 49152, 2048);
    /// <summary>
    /// Starts at 49152, the second value given to the boot range.
    /// </summary>
    private readonly RangeSpec appRange = new RangeSpec(49152u, 7815168, 2048);
    private readonly StatusReport statusReport = new StatusReport(string.Concat(nhm.dpua(1148015728), Environment.NewLine, Environment.NewLine, nhm.dpua(1946622039)), nhm.dpua(941263906), Severity.Info, Phase.Final);

    public ChannelConfig() : base(ProfileId.Id30070)
    {
        bfzz((ClientDescriptor)new SessionOptions2(Mode.Standard, AccessFlags.Extended, BaudRate.Baud500000, HashAlgorithm.Checksum, PaddingMode2.Padded));
        bfzz(new TaggedId(1792, Category.Module));
        bfzz(Marker.Default);
        bgaa(Marker.Default);
    }
}
