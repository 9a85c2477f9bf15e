using System;
using System.Collections.Generic;

sealed class ExtendedOptions : RecordBase
{
    public ExtendedOptions() : base(ProfileId.Extended)
    {
        // This profile uses CAN at 500000 baud with 11-bit ids and standard padding.
        bfzz(new SessionOptions2(Mode.Primary, AccessFlags.Can, BaudRate.Baud500000, HashAlgorithm.Id11Bit, PaddingMode2.Standard));
        // The tagged id 2017 is 0x7E1, which fits within the 11-bit range of 0x7FF or less.
        bfzz(new TaggedId(2017, Category.High));
        bfzz(Marker.Single);
        bgaa(Marker.Combined);
        bgac(gann() | Marker.Extended);
        bfzz(new List<uint>() { 0x7F73C6A9, 0x8152E10A });
        bfzz(true);
    }
}
