/*
 * Sets default profile values on creation: session options, a tagged id, no start or end marker,
 * combined options, a single identifier and the enabled state.
 */
using System.Collections.Generic;

internal sealed class ProfileDefaults : RecordBase
{
    public ProfileDefaults() : base(ProfileId.ProfileDefaults)
    {
        SetClient(new SessionOptions2(Mode.Standard, AccessFlags.Extended, BaudRate.Baud500000, HashAlgorithm.Standard, PaddingMode2.Enabled));
        SetTaggedId(new TaggedId(2016, Category.Default));
        SetStartMarker(Marker.None);
        SetEndMarker(Marker.None);
        // ORs the base's read and write options together, so both sets are turned on.
        SetOptions(GetReadOptions() | GetWriteOptions());
        SetIdentifiers(new List<uint> { uint.MaxValue });
        SetEnabled(true);
    }
}
