/*
 * Configures the record for profile Id31760 with session options, a tagged id, two None markers,
 * combined primary and secondary flags, a single-element list and true.
 */
using System.Collections.Generic;

internal sealed class ProtocolSettings : RecordBase
{
    public ProtocolSettings() : base(ProfileId.Id31760)
    {
        Set(new SessionOptions2(Mode.Value1, AccessFlags.Bit4, BaudRate.Baud500000, HashAlgorithm.Algorithm11, PaddingMode2.Mode1));
        Set(new TaggedId(2016, Category.Category10));
        Set(Marker.None);
        SetSecondaryMarker(Marker.None);
        SetFlags(GetPrimaryFlags() | GetSecondaryFlags());
        Set(new List<uint> { 2147483647u });
        Set(true);
    }
}
